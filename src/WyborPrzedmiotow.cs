/*
 * Placed on each selectable computer part. When it is hovered within 4.34 units of the main camera
 * and E is pressed, it enables the UI object for the part whose name matches this GameObject. It
 * then checks whether all five part labels are active and, if so, marks the puzzle solved and
 * enables the board interaction object.
 */
using UnityEngine;
using TMPro;

public class WyborPrzedmiotow : MonoBehaviour
{
    /// <summary>
    /// Compared with this GameObject's name in Update; the processor branch uses this field, while
    /// the other four parts use fixed names.
    /// </summary>
    public string znaleziony = "Procesor";
    public float odlegloscMin = 4.34f;
    public bool czyNajechanoNaPrzedmiot;
    GameObject przedmiot;

    public GameObject Procesor;
    public GameObject Plytaglowna;
    public GameObject Ram;
    public GameObject DyskTwardy;
    public GameObject Zasilacz;

    public GameObject interakcjaTablica;

    public bool zagadkaRozwiazana;

    void Start()
    {
        string znaleziony1 = GameObject.Find(znaleziony).name;

    }
    private void OnMouseOver()
    {
        Debug.Log("najechano na " + gameObject.name);
        float odleglosc = Vector3.Distance(transform.position, Camera.main.transform.position);
        if (odleglosc <= odlegloscMin)
        {
            // Set only when the object is close enough, and cleared only in OnMouseExit; moving
            // away while still hovering leaves it true.
            czyNajechanoNaPrzedmiot = true;
        }
    }

    private void OnMouseExit()
    {
        czyNajechanoNaPrzedmiot = false;
    }

    // Update is called once per frame
    void Update()
    {


        if(czyNajechanoNaPrzedmiot && Input.GetKeyDown(KeyCode.E))
        {

            przedmiot = gameObject;
            Debug.Log("klik na " + przedmiot.name);

            // Each branch tests this object's own name, so with the default names one press
            // enables at most the single UI object for this part.
            if (przedmiot.name == znaleziony)
            {
                Procesor.SetActive(true);
                Debug.Log("Procesor");
            }

            if (przedmiot.name == "PlytaGlowna")
            {
                Plytaglowna.SetActive(true);
            }

            if (przedmiot.name == "PamiecRam")
            {
                Ram.SetActive(true);
            }

            if (przedmiot.name == "DyskHDD")
            {
                DyskTwardy.SetActive(true);
            }

            if (przedmiot.name == "Zasilacz")
            {
                Zasilacz.SetActive(true);
            }

            // GameObject.Find returns only active objects, so a null here already means that label
            // is hidden. The check runs only on an E press, so solving is noticed on the click
            // that enables the last label.
            GameObject _procesor = GameObject.Find("TextProcesor");
            GameObject _plytaGlowna = GameObject.Find("TextPlytaGlowna");
            GameObject _ram1 = GameObject.Find("TextRAM");
            GameObject _dysk = GameObject.Find("TextDysk");
            GameObject _zasilanie = GameObject.Find("TextZasilanie");

            if (_procesor != null && _plytaGlowna != null && _ram1 != null && _dysk != null && _zasilanie != null)
            {
                if (_procesor.activeSelf && _plytaGlowna.activeSelf && _ram1.activeSelf && _dysk.activeSelf && _zasilanie.activeSelf)
                {
                    Debug.Log("Zagadka rozwiazana");
                    // Set only on the instance whose click completes the set; the other parts'
                    // instances keep false.
                    zagadkaRozwiazana = true;
                    this.interakcjaTablica.SetActive(true);
                }
            }


        }

    }
}
