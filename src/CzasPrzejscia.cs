/*
 * Shows the saved completion time once when the scene starts, formatted in seconds to two
 * decimals, then deletes the saved value.
 */
using UnityEngine;
using UnityEngine.UI;

public class CzasPrzejscia : MonoBehaviour
{
    public Text czasText;
    // Start is called before the first frame update
    void Start()
    {
        float czas = PlayerPrefs.GetFloat("CzasPrzejscia", 0f);
        czasText.text = "Czas przejścia: " + czas.ToString("F2") + "s";

        PlayerPrefs.DeleteKey("CzasPrzejscia");
    }

   
}
