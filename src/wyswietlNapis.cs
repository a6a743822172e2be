/*
 * Hides its text on start, then shows it each frame once PodswietlaniePrzedmiotu reports the
 * puzzle solved.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class wyswietlNapis : MonoBehaviour
{
    PodswietlaniePrzedmiotu zadanie;
    podlaczenieKabla zadanie2;
    public GameObject napis;

    void Start()
    {
        zadanie = GameObject.FindObjectOfType<PodswietlaniePrzedmiotu>();
        zadanie2 = GameObject.FindObjectOfType<podlaczenieKabla>();
        napis.SetActive(false);
    }
    void Update()
    {
        wyswietl();
    }
    public void wyswietl()
    {
        // That flag is never reset, so once shown the text stays visible.
        if(zadanie.czyZagadkaRozwiazana)
        {
            napis.SetActive(true);
        }
    }
}
