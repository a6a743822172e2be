using UnityEngine;


public class interakcjaLaptop : MonoBehaviour
{
    bool wyjscieztablicy;
    bool isPlayerInRange;

    public GameObject textCanvas;
    public Camera glownaKamera; // Przypisz kamerę "Main Camera" w inspektorze
    public Camera laptopCamera; // Przypisz drugą kamerę w inspektorze
    public GameObject gracz;
    public GameObject ESC;
    public GameObject wlaczCanvas;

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


        if (isPlayerInRange && Input.GetKeyDown(KeyCode.E))
        {
            glownaKamera.gameObject.SetActive(false); // Wyłącz kamerę "Main Camera"
            laptopCamera.gameObject.SetActive(true);   // Włącz kamerę laptopa

            // Odblokuj kursor
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;

            gracz.SetActive(false); // Wyłącz gracza
            textCanvas.SetActive(false);
            ESC.SetActive(true);
            wlaczCanvas.SetActive(true);
        }

        if (wyjscieztablicy)  // Sprawdza, czy gracz chce wyjść
        {
            // Zablokuj kursor
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;

            laptopCamera.gameObject.SetActive(false);   // Wyłącz kamerę laptopa
            glownaKamera.gameObject.SetActive(true);    // Włącz kamerę "Main Camera"

            // Włącz gracza z powrotem
            gracz.SetActive(true);
            wyjscieztablicy = false;
            ESC.SetActive(false);
            wlaczCanvas.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.Escape) && laptopCamera.gameObject.activeSelf)
        {
            wyjscieztablicy = true;
        }
    }
}
