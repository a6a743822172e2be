/*
 * Hard-level exit door. It polls for the key component each frame, opens once when that
 * component's puzzle flag turns true, and only then lets the player leave through the trigger.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Otwarcie_drzwi_exit_trudny : MonoBehaviour
{
    public Animator Door;
    podniesKlucz otwarcie;
    bool wyjdz;
    bool opuszczeniePokoju;

    void Start()
    {
        wyjdz = true;
    }

    public void OnTriggerEnter(Collider other)
    {
        // Leaving works only after the door has opened. It stores the seconds since level load
        // under "CzasPrzejscia" and loads the scene three indices on.
        if (opuszczeniePokoju && other.CompareTag("Player"))
        {
            PlayerPrefs.SetFloat("CzasPrzejscia", Time.timeSinceLevelLoad);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
        }
    }

    void Update()
    {

        // Looked up every frame; if no key component exists, the check below just skips.
        otwarcie = GameObject.FindObjectOfType<podniesKlucz>();

        if (otwarcie != null && otwarcie.zagadka == true && wyjdz == true)
        {
            Debug.Log("Otwieram drzwi!!!!!!");
            Door.Play("Otwarcie drzwi wyjsciowe", 0, 0.0f);
            // Cleared so the opening animation plays once instead of restarting every frame.
            wyjdz = false;
            opuszczeniePokoju = true;
        }
    }
}
