/*
 * Shows a success message while the mouse hovers this object within 2 units of the main camera,
 * but only after PodnoszeniePrzedmiotu reports the SSD pickup. That hover also marks the puzzle
 * solved, which podlaczenieKabla and wyswietlNapis read.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;


public class PodswietlaniePrzedmiotu : MonoBehaviour
{
    public float odlegloscMin = 2f;
    private bool czyNajechanoNaPrzedmiot;
    private string komunikat = "Brawo! Udało Ci się rozwiązać drugą zagadkę!";

    public bool czyZagadkaRozwiazana;

    public PodnoszeniePrzedmiotu zagadkaSSD;

    void Start()
    {
        zagadkaSSD = GameObject.FindObjectOfType<PodnoszeniePrzedmiotu>();
    }

    private void OnMouseOver()
    {
        float odleglosc = Vector3.Distance(transform.position, Camera.main.transform.position);
        if (zagadkaSSD.podniesionoSSD && odleglosc <= odlegloscMin)
        {
            czyNajechanoNaPrzedmiot = true;
            // Never set back to false, so the puzzle stays solved after the mouse leaves; only the
            // message is hidden on exit.
            czyZagadkaRozwiazana=true;
        }
    }

    private void OnMouseExit()
    {
        czyNajechanoNaPrzedmiot = false;
    }

    void OnGUI()
    {
        if (czyNajechanoNaPrzedmiot)
        {
            GUIStyle style = new GUIStyle(GUI.skin.label);
            style.fontSize = 20;
            style.normal.textColor = Color.green;

            // The label's top-left corner sits at screen centre.
            GUI.Label(new Rect(Screen.width / 2, Screen.height / 2, 500, 500), komunikat, style);

        }
    }
}
