/*
 * Multiple-choice answer board with five button handlers, where only guzik4 is correct. It turns
 * the panel green, shows the correct-answer and green texts and enables the door interaction
 * object; every other button turns the panel red and reverses those. otwarcie_drzwi_exit polls
 * czyOtworzycDrzwi, and the board interaction scripts poll exit to leave the board view.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class liczenieX : MonoBehaviour
{
    public float odlegloscMin = 2f;
    public GameObject Panel;
    private bool czyZagadkaRozwiazana;
    public Camera tablicaCamera;
    /// <summary>
    /// Raised by wyjscie and cleared by the board interaction script once it restores the player,
    /// so one press leaves the view once.
    /// </summary>
    public bool exit;
    public GameObject blednaOdpowiedz;
    public GameObject dobraOdpowiedz;
    /// <summary>
    /// A wrong answer after the right one sets this false, and otwarcie_drzwi_exit then plays the
    /// closing animation again.
    /// </summary>
    public bool czyOtworzycDrzwi;
    public GameObject NapisCzerwony;
    public GameObject NapisZielony;
    public GameObject interakcjaDrzwi;

    /// <summary>
    /// Wrong answer. guzik1, 2, 3 and 5 share this body apart from the log text, so any change must
    /// be repeated in each.
    /// </summary>
    public void guzik1()
    {
        Panel.GetComponent<Image>().color = Color.red;
        czyZagadkaRozwiazana = false;
        Debug.Log("guzik1");
        blednaOdpowiedz.SetActive(true);
        dobraOdpowiedz.SetActive(false);
        czyOtworzycDrzwi = false;
        NapisCzerwony.SetActive(true);
        NapisZielony.SetActive(false);
        interakcjaDrzwi.SetActive(false);
    }

    public void guzik2()
    {
        Panel.GetComponent<Image>().color = Color.red;
        czyZagadkaRozwiazana = false;
        Debug.Log("guzik2");
        blednaOdpowiedz.SetActive(true);
        dobraOdpowiedz.SetActive(false);
        czyOtworzycDrzwi = false;
        NapisCzerwony.SetActive(true);
        NapisZielony.SetActive(false);
        interakcjaDrzwi.SetActive(false);
    }

    public void guzik3()
    {
        Panel.GetComponent<Image>().color = Color.red;
        czyZagadkaRozwiazana = false;
        Debug.Log("guzik3");
        blednaOdpowiedz.SetActive(true);
        dobraOdpowiedz.SetActive(false);
        czyOtworzycDrzwi = false;
        NapisCzerwony.SetActive(true);
        NapisZielony.SetActive(false);
        interakcjaDrzwi.SetActive(false);
    }

    /// <summary>
    /// Correct answer. A later wrong button reverses every effect here, so the last button pressed
    /// decides the result.
    /// </summary>
    public void guzik4()
    {
        Panel.GetComponent<Image>().color = Color.green;
        czyZagadkaRozwiazana = true;
        Debug.Log("guzik4");
        blednaOdpowiedz.SetActive(false);
        dobraOdpowiedz.SetActive(true);
        czyOtworzycDrzwi = true;
        NapisCzerwony.SetActive(false);
        NapisZielony.SetActive(true);
        interakcjaDrzwi.SetActive(true);
    }

    public void guzik5()
    {
        Panel.GetComponent<Image>().color = Color.red;
        czyZagadkaRozwiazana = false;
        Debug.Log("guzik5");
        blednaOdpowiedz.SetActive(true);
        dobraOdpowiedz.SetActive(false);
        czyOtworzycDrzwi = false;
        NapisCzerwony.SetActive(true);
        NapisZielony.SetActive(false);
        interakcjaDrzwi.SetActive(false);
    }

    /// <summary>
    /// Bound to the leave button. It only raises the flag; the camera switch happens in the
    /// interaction script's next Update.
    /// </summary>
    public void wyjscie()
    {
        exit = true;
    }

}
