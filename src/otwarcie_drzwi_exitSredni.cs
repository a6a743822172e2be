/*
 * Medium-level exit door driven by InputFieldHandler2.czyOtworzycDrzwi. It opens or closes on each
 * change of that flag while "Napisy na tablicy" is active, and the trigger rechecks the flag at
 * the moment the player enters.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class otwarcie_drzwi_exitSredni : MonoBehaviour
{
    public Animator Door;
    InputFieldHandler2 otwarcie;
    /// <summary>
    /// True means closed; it makes each animation play once per state change instead of every
    /// frame.
    /// </summary>
    bool wyjdz;
    bool opuszczeniePokoju;

    void Start()
    {
        wyjdz = true;
        // Cached here so OnTriggerEnter has a reference even before Update refreshes it.
        otwarcie = GameObject.FindObjectOfType<InputFieldHandler2>();
    }
    public void OnTriggerEnter(Collider other)
    {
        // Requires that the door has opened and that the handler's flag is still true on entry.
        if (opuszczeniePokoju && otwarcie.czyOtworzycDrzwi && other.CompareTag("Player"))
        {
            PlayerPrefs.SetFloat("CzasPrzejscia", Time.timeSinceLevelLoad);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
        }
    }

    void Update()
    {
        // Sprawdzenie, czy panel zagadki jest aktywny
        GameObject panelZagadki = GameObject.Find("Napisy na tablicy");
        if (panelZagadki != null && panelZagadki.activeSelf == true)
        {
            Debug.Log("1 if");
            // Looked up again each frame; with no handler in the scene both checks below are
            // skipped and the door is left as it is.
            otwarcie = GameObject.FindObjectOfType<InputFieldHandler2>();


            if (otwarcie != null && otwarcie.czyOtworzycDrzwi && wyjdz == true)
            {
                Debug.Log("2 if");
                Door.Play("Otwarcie drzwi wyjsciowe", 0, 0.0f);
                wyjdz = false;
                opuszczeniePokoju = true;
            }

            // The flag was dropped after the door opened, so the door plays its closing animation
            // and leaving is blocked until the flag is set again.
            if (otwarcie != null && otwarcie.czyOtworzycDrzwi == false && wyjdz == false)
            {
                Debug.Log("3 if");
                Door.Play("Zamkniecie drzwi wyjsciowe", 0, 0.0f);
                opuszczeniePokoju = false;
                wyjdz = true;
            }

        }
    }
}
