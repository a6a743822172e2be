/*
 * Drives the PC-parts puzzle with a forward raycast. Each frame it selects a tagged part within
 * five units, and pressing E on one of five parts shows its description. When all five
 * descriptions are active, the solved flag is set, they and the first prompt are hidden and the
 * second prompt appears. After that, E on the graphics card shows its text, which activates the
 * board and its interaction object.
 */
using UnityEngine;

public class InteractionScript : MonoBehaviour
{
    public GameObject procesor;
    public GameObject zasilanie;
    public GameObject pamiecRam;
    public GameObject plytaglowna;
    public GameObject dysktwardy;
    public GameObject kartaGraficzna;

    // Zmieniamy typ na GameObject, aby móc używać SetActive
    public GameObject textProcesor;
    public GameObject textZasilanie;
    public GameObject textPamiecRam;
    public GameObject textPlytaGlowna;
    public GameObject textDyskTwardy;
    public GameObject textKartaGraficzna;

    public GameObject interakcjaTablica;
    public GameObject tablica;
    public GameObject zagadka2;
    public GameObject textZagadka1;
    public GameObject textZagadka2;

    public bool czyZagadkaRozwiazana = false;

    private GameObject currentObject;
    private float interactionDistance = 5f;

    // Lista tagów, z którymi gracz może wchodzić w interakcję
    private string[] interactableTags = { "Procesor", "Zasilanie", "PamiecRam", "PlytaGlowna", "DyskTwardy", "KartaGraficzna" };

    void Start()
    {
        // Ustawienie kursora na środku ekranu i schowanie go
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;  // Ukrywanie kursora
    }

    void Update()
    {
        // Raycast do sprawdzania interakcji z obiektami
        RaycastHit hit;

        // Wykrywanie, co znajduje się przed graczem
        if (Physics.Raycast(transform.position, transform.forward, out hit, interactionDistance))
        {
            currentObject = null;
            // Sprawdzamy, czy wykryty obiekt ma któryś z odpowiednich tagów
            foreach (string tag in interactableTags)
            {
                // The first matching tag wins. A hit on an object whose tag is not listed clears
                // currentObject.
                if (hit.transform.CompareTag(tag))
                {
                    // Zaznaczanie obiektu, gdy znajduje się w zasięgu
                    currentObject = hit.transform.gameObject;
                    break;
                }
            }
        }
        else
        {
            currentObject = null;  // Jeżeli promień nie trafił w żaden obiekt, usuwamy zaznaczenie
        }

        // Sprawdzanie naciśnięcia klawisza interakcji (np. "E")
        if (Input.GetKeyDown(KeyCode.E) && currentObject != null)
        {
            // Tags only control selection. Which text appears depends on comparing against the
            // assigned part objects, so a tagged object not assigned here does nothing.
            if (currentObject == procesor)
            {
                textProcesor.gameObject.SetActive(true);

            }
            else if (currentObject == zasilanie)
            {
                textZasilanie.gameObject.SetActive(true);

            }
            else if (currentObject == pamiecRam)
            {
                textPamiecRam.gameObject.SetActive(true);
            }
            else if (currentObject == plytaglowna)
            {
                textPlytaGlowna.SetActive(true);
            }
            else if (currentObject == dysktwardy)
            {
                textDyskTwardy.SetActive(true);
            }
            
            // Checked only on E presses, and it needs all five descriptions active at once, so
            // they can be revealed in any order.
            if(textProcesor.gameObject.activeSelf && textZasilanie.gameObject.activeSelf && textPamiecRam.gameObject.activeSelf && textPlytaGlowna.gameObject.activeSelf && textDyskTwardy.gameObject.activeSelf)
            {
                czyZagadkaRozwiazana = true;
            }
            // The flag stays true once set, so every later E press hides the five texts and first
            // prompt again and shows the second prompt.
            if (czyZagadkaRozwiazana)
            {
                textZagadka1.SetActive(false);
                textDyskTwardy.SetActive(false);
                textPlytaGlowna.SetActive(false);
                textPamiecRam.SetActive(false);
                textZasilanie.SetActive(false);
                textProcesor.SetActive(false);
                textZagadka2.SetActive(true);
                // Repeats the outer E-press and selection test, so the same press aimed at the
                // graphics card shows its text.
                if (Input.GetKeyDown(KeyCode.E) && currentObject != null)
                {
                    if (currentObject == kartaGraficzna)
                    {
                        textKartaGraficzna.SetActive(true);

                    }
                }
                // The card text is never hidden here, so once shown, the board and its interaction
                // object are activated again on each later E press.
                if (textKartaGraficzna.gameObject.activeSelf)
                {
                    interakcjaTablica.SetActive(true);
                    tablica.SetActive(true);
                }
            }
        }
    }
}
