/*
 * Cable hookup. Once PodswietlaniePrzedmiotu reports its puzzle solved, pressing E while hovering
 * this object plays the plug animation and enables the panel, interaction and text objects.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class podlaczenieKabla : MonoBehaviour
{
    public float odlegloscMin = 4.34f;
    public Animator Kabel;
    private bool czyNajechanoNaPrzedmiot;
    PodswietlaniePrzedmiotu zadanie;
    public GameObject panel;
    public GameObject interakcja;
    public GameObject napis;

    void Start()
    {
        zadanie = GameObject.FindObjectOfType<PodswietlaniePrzedmiotu>();
    }
    void Update()
    {
        // Not limited to one use; each E press restarts the animation from its first frame.
        if(zadanie.czyZagadkaRozwiazana && czyNajechanoNaPrzedmiot && Input.GetKeyDown(KeyCode.E))
        {
            Debug.Log("Podłączono kabel");
            Kabel.Play("ruchWtyczki", 0, 0.0f); 
            panel.SetActive(true);
            interakcja.SetActive(true);
            napis.SetActive(true);
        }
    }

    private void OnMouseEnter()
    {
        // Distance is checked only when the mouse first enters. Walking closer while already
        // hovering does not count; the mouse must leave and come back.
        float odleglosc = Vector3.Distance(transform.position, Camera.main.transform.position);
        if (odleglosc <= odlegloscMin)
        {
            czyNajechanoNaPrzedmiot = true;
        }
    }

    private void OnMouseExit()
    {
        czyNajechanoNaPrzedmiot = false;
    }
}
