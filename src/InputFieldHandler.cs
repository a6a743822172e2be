/*
 * Checks text submitted in this object's InputField against one exact answer. A match shows the
 * success marker, turns the panel green, sets the solved flag that InputFieldHandler2 polls and
 * activates the second field. Anything else shows the failure marker and turns the panel red.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldHandler : MonoBehaviour
{
    public InputField inputField;
    public GameObject Dobrze;
    public GameObject Zle;
    public GameObject Panel;
    public GameObject wlaczInputField2;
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

        // The match is exact and case-sensitive, so surrounding spaces make it fail.
        if (input == "8192")
        {
            Dobrze.SetActive(true);
            Zle.SetActive(false);
            Panel.GetComponent<Image>().color = Color.green;
            zagadkaRozwiazana = true;
            wlaczInputField2.SetActive(true);
        }
        else
        {
            Dobrze.SetActive(false);
            Zle.SetActive(true);
            Panel.GetComponent<Image>().color = Color.red;

        }
    }
}
