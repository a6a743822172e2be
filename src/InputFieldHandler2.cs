/*
 * Runs the second puzzle stage. Each frame it polls the first handler's solved flag. Once the flag
 * is set, it resets the shared markers and panel, shows the second puzzle and hint, and hides the
 * first stage. Its own field accepts a few spellings of one word and lights green or red
 * indicators while setting the door flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldHandler2 : MonoBehaviour
{
    public InputField InputField2;
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Dobrze;
    public GameObject Zle;
    public GameObject Panel;
    public GameObject zagadka2Tablica;
    public GameObject Podpowiedz;
    public GameObject wylaczInputField1;
    public GameObject zielony;
    public GameObject czerwony;
    

    /// <summary>
    /// Located by type at Start, and if none exists the stage switch in Update never runs.
    /// </summary>
    private InputFieldHandler rozwiazanie;

    public bool czyOtworzycDrzwi = false;
    void Start()
    {

        InputField2 = GetComponent<InputField>();
        InputField2.onEndEdit.AddListener(SubmitInput);

        // Pobranie drugiego skryptu
        rozwiazanie = FindObjectOfType<InputFieldHandler>();
    }

    private void Update()
    {
        if(rozwiazanie != null && rozwiazanie.zagadkaRozwiazana)
        {
            Debug.Log("Czy to dziala w ogole?");
            Dobrze.SetActive(false);
            Zle.SetActive(false);
            Panel.GetComponent<Image>().color = Color.white;
            zagadka2Tablica.SetActive(true);
            Podpowiedz.SetActive(true);
            Text1.SetActive(false);
            Text2.SetActive(false);
            wylaczInputField1.SetActive(false);
            // Clearing the flag makes this block run once per solve; InputFieldHandler sets it
            // again on each correct submission.
            rozwiazanie.zagadkaRozwiazana = false;
        }
    }
    // Metoda, która jest wywoływana po zatwierdzeniu tekstu
    private void SubmitInput(string input)
    {
        Debug.Log("Wprowadzony tekst: " + input);

        // Only these four exact spellings pass, so any other mix of casing fails.
        if (input == "BOOTOWANIE" || input == "bootowanie" || input == "Bootowanie" || input == "BootowaniE" )
        {
            Dobrze.SetActive(true);
            Zle.SetActive(false);
            Panel.GetComponent<Image>().color = Color.green;
            czyOtworzycDrzwi = true;
            zielony.SetActive(true);
            czerwony.SetActive(false);
        }
        else
        {
            Dobrze.SetActive(false);
            Zle.SetActive(true);
            Panel.GetComponent<Image>().color = Color.red;
            czyOtworzycDrzwi = false;
            zielony.SetActive(false);
            czerwony.SetActive(true);
        }
    }
}
