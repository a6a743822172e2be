/*
 * Key pickup. With a Player inside the trigger, pressing E swaps the red indicator for the green
 * one, hides the key and prompt, and marks the puzzle solved. zagadka mirrors that flag and is
 * what Otwarcie_drzwi_exit_trudny polls.
 */
using UnityEngine;

public class podniesKlucz : MonoBehaviour
{
    public Animator Door;
    bool mogePodniesc;
    public GameObject textKlucz;
    public GameObject zielony;
    public GameObject czerwony;
    public GameObject klucz;
    public bool zagadkaRozwiazana;

    public bool zagadka;


    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            mogePodniesc = true;
            textKlucz.SetActive(true);
        }
    }


    public void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            mogePodniesc = false;
            textKlucz.SetActive(false);
        }
    }

    void Update()
    {
        // Copied before the E check, so zagadka turns true one frame after the pickup.
        zagadka=zagadkaRozwiazana;
        // The player may stay in the trigger after the key is hidden, so another E press repeats
        // these same assignments.
        if(mogePodniesc && Input.GetKeyDown(KeyCode.E))
        {
                zielony.SetActive(true);
                czerwony.SetActive(false);
                zagadkaRozwiazana=true;
                textKlucz.SetActive(false);
                klucz.SetActive(false);
                    
        }
    }
}
