/*
 * Restarts the left door opening animation from its first frame each time an object tagged Player
 * enters this trigger.
 */
using UnityEngine;

public class Otwarcie_drzwi : MonoBehaviour
{
    public Animator Door;

    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Door.Play("otwieranie drzwi lewe", 0, 0.0f);
        }
    }
}
