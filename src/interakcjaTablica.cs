using UnityEngine;

public class interakcjaTablica : MonoBehaviour
{
    bool wyjscieztablicy;
    bool isPlayerInRange;

    public GameObject textCanvas;
    public Camera glownaKamera; // Przypisz kamerę "Main Camera" w inspektorze
    public Camera tablicaCamera; // Przypisz drugą kamerę w inspektorze
    public liczenieX czyWyjsc;
    public GameObject gracz;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        { // Upewnij się, że tylko gracz wywołuje działanie
            isPlayerInRange = true;
            textCanvas.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            isPlayerInRange = false;

            textCanvas.SetActive(false);
        }
    }

    void Start()
    {
        // Zablokowanie kursora na środku ekranu i ukrycie go
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    void Update()
    {


        wyjscieztablicy = czyWyjsc.exit;

        if (isPlayerInRange && Input.GetKeyDown(KeyCode.E))
        {
            glownaKamera.gameObject.SetActive(false); // Wyłącz kamerę "Main Camera"
            tablicaCamera.gameObject.SetActive(true);   // Włącz kamerę tablicy

            // Odblokuj kursor
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;

            gracz.SetActive(false); // Wyłącz gracza
            textCanvas.SetActive(false);
        }

        if (wyjscieztablicy)  // Sprawdza, czy gracz chce wyjść z tablicy
        {
            tablicaCamera.gameObject.SetActive(false);   // Wyłącz kamerę tablicy
            glownaKamera.gameObject.SetActive(true);    // Włącz kamerę "Main Camera"

            // Zablokuj kursor
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;

            // Włącz gracza z powrotem
            czyWyjsc.exit = false;
            gracz.SetActive(true);
        }
    }
}
