/*
 * Switches the player into a computer view and back. A Player-tagged trigger sets the in-range
 * flag and shows a prompt. Pressing E in range swaps to the computer camera, frees the cursor and
 * deactivates the player. Pressing Escape while that camera is active sets an exit flag, which the
 * next frame's Update uses to restore the main camera, the player and the locked cursor.
 */
using UnityEngine;

public class interakcjaKomputer : MonoBehaviour
{
    public GameObject textCanvas;
    public Camera komputerCamera;
    private bool wyjscieztablicy;

    private bool isPlayerInRange = false;
    public Camera glownaKamera;
    public GameObject gracz;
    public GameObject ESC;
    public GameObject wlaczCanvas;
   

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            isPlayerInRange = true;
            textCanvas.SetActive(true);
        }
    }

    // Wyłączamy komunikat po wyjściu gracza z obszaru interakcji
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            isPlayerInRange = false;
            textCanvas.SetActive(false);
        }
    }

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;  // Ukrywanie kursora

    }

    // Update is called once per frame
    void Update()
    {
        if (isPlayerInRange && Input.GetKeyDown(KeyCode.E))
        {
            glownaKamera.gameObject.SetActive(false);
            komputerCamera.gameObject.SetActive(true);
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            gracz.SetActive(false);
            textCanvas.SetActive(false);
            ESC.SetActive(true);
            wlaczCanvas.SetActive(true);
        }
        // This runs before the Escape test below, so the exit takes effect one frame after Escape
        // is pressed.
        if(wyjscieztablicy == true)
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
            komputerCamera.gameObject.SetActive(false);
            glownaKamera.gameObject.SetActive(true);
            gracz.SetActive(true);
            wyjscieztablicy = false;
            ESC.SetActive(false);
            wlaczCanvas.SetActive(false);
        }
        // Requires the computer camera to be active, so Escape during normal play does nothing
        // here.
        if (Input.GetKeyDown(KeyCode.Escape) && komputerCamera.gameObject.activeSelf)
        {
            wyjscieztablicy = true;
        }

    }
}
