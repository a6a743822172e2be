/*
 * Checks a typed Python print line in this field and colours it and a second field green or red.
 * Success sets the solved flag and activates the third puzzle's text, the board and the board's
 * interaction object. Failure deactivates all three, so a later wrong entry hides them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldHandler4 : MonoBehaviour
{
    public InputField inputField;
    public bool zagadkaRozwiazana = false;
    public GameObject wlaczNapisTrzeciejZagadki;
    public GameObject wlaczTablice;
    public GameObject wlaczInterkacjeTablica;
    public InputField input2;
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

        // The comparison is exact, so any change in spacing, quotes or punctuation fails. The
        // accepted strings differ only in the case of the first letter of the message.
        if (input == "print(\"Jestem coraz lepszy w programowaniu!\")" || input == "print(\"jestem coraz lepszy w programowaniu!\")" || input == "print(\"Jestem coraz lepszy w programowaniu!\")")
        {

            inputField.GetComponent<Image>().color = Color.green;
            input2.GetComponent<Image>().color = Color.green;
            zagadkaRozwiazana = true;
            wlaczNapisTrzeciejZagadki.SetActive(true);
            wlaczTablice.SetActive(true);
            wlaczInterkacjeTablica.SetActive(true);
        }
        else
        {
            inputField.GetComponent<Image>().color = Color.red;
            input2.GetComponent<Image>().color = Color.red;
            
            wlaczNapisTrzeciejZagadki.SetActive(false);
            wlaczTablice.SetActive(false);
            wlaczInterkacjeTablica.SetActive(false);
        }

    }
}
