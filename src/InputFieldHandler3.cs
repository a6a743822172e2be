/*
 * Checks a submitted answer in this object's field and mirrors the result colour onto a second
 * field. A correct answer sets the solved flag and activates the next puzzle's text, the computer
 * interaction object and its canvas. A wrong answer turns both fields red and deactivates those
 * three, so a later wrong entry undoes an earlier success.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldHandler3 : MonoBehaviour
{
    public InputField inputField;
    public bool zagadkaRozwiazana = false;
    public GameObject wlaczNapisDrugiejZagadki;
    public InputField input2;
    public GameObject interakcjaKomputer;
    public GameObject canvasKomputer;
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

        // Only these three casings are accepted.
        if (input == "Python" || input == "python" || input == "PYTHON")
        {
            inputField.GetComponent<Image>().color = Color.green;
            input2.GetComponent<Image>().color = Color.green;
            zagadkaRozwiazana = true;
            wlaczNapisDrugiejZagadki.SetActive(true);

            interakcjaKomputer.SetActive(true);
            canvasKomputer.SetActive(true);
        }
        else
        {
            inputField.GetComponent<Image>().color = Color.red;
            input2.GetComponent<Image>().color = Color.red;
      
            wlaczNapisDrugiejZagadki.SetActive(false);

            interakcjaKomputer.SetActive(false);
            canvasKomputer.SetActive(false);
            
        }
    }
}
