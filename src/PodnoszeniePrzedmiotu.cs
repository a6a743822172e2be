/*
 * Item pickup by looking. A ray from the camera through the mouse is cast up to 2.5 units, and an
 * object tagged "Przedmiot" shows a prompt. Pressing E copies the matching BazaDanych item into
 * the first empty inventory slot, destroys the scene object and sets podniesionoSSD, which
 * PodswietlaniePrzedmiotu reads.
 */
using UnityEngine;
using TMPro;

public class PodnoszeniePrzedmiotu : MonoBehaviour
{
    public GameObject obiektDoPodniesienia;
    public Camera ccamera;
    private bool czyMogePodniescObiekt;
    public GUISkin skin;
    public EKWIPUNEK ekwipunek;
    /// <summary>
    /// Built in FixedUpdate and consumed in Update, so Update uses the ray from the latest physics
    /// step.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    private int idPrzedmiotu;
    public GameObject textON;
    public GameObject textOFF;
    public GameObject wlaczenie_myszki;
    public GameObject wlaczenieNapisuNaMonitorze;

    public bool podniesionoSSD;

    void Start()
    {
        // Zablokowanie kursora na środku ekranu i ukrycie go
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    void FixedUpdate()
    {
        ray = ccamera.ScreenPointToRay(Input.mousePosition);
    }

    void Update()
    {
        // Reset every frame and set again only while the ray hits an item, so the prompt vanishes
        // as soon as the player looks away.
        czyMogePodniescObiekt = false;

        if (Physics.Raycast(ray, out hit, 2.5f))
        {
            if (hit.collider.tag == "Przedmiot")
            {
                czyMogePodniescObiekt = true;

                obiektDoPodniesienia = hit.collider.gameObject;

                if (Input.GetKeyDown(KeyCode.E))
                {
                    // This id is used directly as an index into BazaDanych.listaPrzedmiotow, so it
                    // must be a valid position in that list.
                    idPrzedmiotu = obiektDoPodniesienia.GetComponent<PrzedmiotDoPodniesienia>().id;

                    for (int i = 0; i < ekwipunek.listaPosiadanychPrzedmiotow.Count; i++)
                    {

                        // A slot with id 0 counts as empty. Nulling obiektDoPodniesienia after the
                        // first fill makes later iterations skip, so only one slot is filled; with
                        // no empty slot the object stays.
                        if (ekwipunek.listaPosiadanychPrzedmiotow[i].id == 0 && obiektDoPodniesienia != null)

                        {
                            textOFF.SetActive(false);
                            textON.SetActive(true);
                            ekwipunek.listaPosiadanychPrzedmiotow[i] = BazaDanych.listaPrzedmiotow[idPrzedmiotu];
                            Destroy(obiektDoPodniesienia);
                            obiektDoPodniesienia = null;
                            podniesionoSSD=true;
                        }
                    }
                }
            }
        }
    }

    private void OnGUI()
    {
        if (czyMogePodniescObiekt)
        {
            // The prompt box's top-left corner sits at screen centre, drawn with the skin's
            // "Podnoszenie" style.
            GUI.Box(new Rect(Screen.width / 2, Screen.height / 2, 200, 200), "Nacisnij E aby podniesc", skin.GetStyle("Podnoszenie"));
        }
    }
}
