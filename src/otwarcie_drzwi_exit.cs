/*
 * Exit door for the board puzzle. While "Napisy na tablicy" is active it mirrors
 * liczenieX.czyOtworzycDrzwi, opening on a change to true and closing on a change back. Once it is
 * open, a Player entering the trigger saves the elapsed level time and loads the scene three
 * indices on.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class otwarcie_drzwi_exit : MonoBehaviour
{
    public Animator Door;
    liczenieX otwarcie;
    /// <summary>
    /// True means closed; it makes each animation play once per state change rather than every
    /// frame.
    /// </summary>
    bool wyjdz;
    bool opuszczeniePokoju;

    void Start()
    {
        wyjdz = true;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (opuszczeniePokoju && other.CompareTag("Player"))
        {
            PlayerPrefs.SetFloat("CzasPrzejscia", Time.timeSinceLevelLoad);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
        }
    }

    void Update()
    {
        // Sprawdzenie, czy panel zagadki jest aktywny
        GameObject panelZagadki = GameObject.Find("Napisy na tablicy");
        // GameObject.Find returns only active objects, so while the panel is hidden the door keeps
        // its current state.
        if (panelZagadki != null && panelZagadki.activeSelf == true)
        {
            otwarcie = GameObject.FindObjectOfType<liczenieX>();

            if (otwarcie.czyOtworzycDrzwi && wyjdz == true)
            {
                Door.Play("Otwarcie drzwi wyjsciowe", 0, 0.0f);
                wyjdz = false;
                opuszczeniePokoju = true;
            }

            // The answer was revoked after opening, so the door closes and leaving is blocked
            // until a correct answer is given again.
            if (otwarcie.czyOtworzycDrzwi == false && wyjdz == false)
            {
                Door.Play("Zamkniecie drzwi wyjsciowe", 0, 0.0f);
                opuszczeniePokoju = false;
                wyjdz = true;
            }
        }
    }
}
