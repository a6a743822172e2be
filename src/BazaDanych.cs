/*
 * On Awake, clears and refills a static item catalogue shared by all instances with an id-0 empty
 * entry and an SSD entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaDanych : MonoBehaviour
{
    public static List<Przedmiot> listaPrzedmiotow = new List<Przedmiot>();
    private void Awake()
    {
        listaPrzedmiotow.Clear();
        listaPrzedmiotow.Add(new Przedmiot(0, "Nic", "Nic"));
        listaPrzedmiotow.Add(new Przedmiot(1, "SSD", "Dysk SSD 256GB"));
    }
}
