/*
 * Handles the final terminal by comparing a submitted Python loop that prints 1 to 100 against a
 * fixed set of spellings. A match shows the success marker, turns the panel green, and reveals the
 * key, its interaction object and the closing text. It also hides the earlier texts, field and
 * hint. A miss shows failure, turns the panel red and hides the key, but leaves the other objects
 * as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldHandlerOstatnia : MonoBehaviour
{
    public InputField inputField;
    public GameObject Dobrze;
    public GameObject Zle;
    public GameObject Panel;
    public GameObject pokazKlucz;
    public GameObject napisKoncowy;
    public GameObject wylaczText1;
    public GameObject wylaczText2;
    public GameObject wylaczInputField1;
    public GameObject wylaczpodpowiedz;
    public GameObject interakcjaKlucz;

    public bool zagadkaRozwiazana = false;

    void Start()
    {
        // Pobranie komponentu InputField
        inputField = GetComponent<InputField>();

        // Dodajemy event listener, który zostanie wywołany po zatwierdzeniu tekstu
        inputField.onEndEdit.AddListener(SubmitInput);
    }

    // Metoda, która jest wywoływana po zatwierdzeniu tekstu
    private void SubmitInput(string input)
    {
        Debug.Log("Wprowadzony tekst: " + input);

        // The accepted variants differ only by a space after the colon, a space after the comma
        // and a trailing space. Anything else fails, such as a space before the colon or a line
        // break.
        if(input == "for i in range(1, 101): print(i)" || input == "for i in range(1, 101):print(i)" || input == "for i in range(1, 101): print(i) " || input == "for i in range(1, 101):print(i) " || input == "for i in range(1,101): print(i) " || input == "for i in range(1,101): print(i)" || input == "for i in range(1,101):print(i)" || input == "for i in range(1,101):print(i) ")
        {
            Dobrze.SetActive(true);
            Zle.SetActive(false);
            Panel.GetComponent<Image>().color = Color.green;
            zagadkaRozwiazana = true;
            pokazKlucz.SetActive(true);
            napisKoncowy.SetActive(true);
            wylaczText1.SetActive(false);
            wylaczText2.SetActive(false);
            wylaczInputField1.SetActive(false);
            wylaczpodpowiedz.SetActive(false);
            interakcjaKlucz.SetActive(true);
        }
        else
        {
            Dobrze.SetActive(false);
            Zle.SetActive(true);
            Panel.GetComponent<Image>().color = Color.red;
            pokazKlucz.SetActive(false);
        }
    }
}
