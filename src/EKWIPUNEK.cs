/*
 * Draws a 5 by 4 inventory grid with IMGUI while the view is toggled on by releasing I. OnGUI
 * walks the owned-items list column by column. For each slot it draws the box and, for non-zero
 * ids, the item's icon. A mouse click in a slot passes that slot's item id to the use handler.
 */
using System.Collections.Generic;
using UnityEngine;

public class EKWIPUNEK : MonoBehaviour
{
    /// <summary>
    /// Must hold at least iloscSlotowX times iloscSlotowY (20) entries, because the grid reads one
    /// entry per slot by index.
    /// </summary>
    public List<Przedmiot> listaPosiadanychPrzedmiotow = new List<Przedmiot>();
    private bool czyWyswietlicEkwipunek;
    public GUISkin skin;
    private int iloscSlotowX;
    private int iloscSlotowY;

    void Start()
    {
        czyWyswietlicEkwipunek = false;
        iloscSlotowX = 5;
        iloscSlotowY = 4;
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.I))
        {
            czyWyswietlicEkwipunek = !czyWyswietlicEkwipunek;
        }
    }

    private void OnGUI()
    {
        if (czyWyswietlicEkwipunek)
        {
            WyswietlEkwipunek();
        }
    }

    void WyswietlEkwipunek()
    {
        int iterator = 0;
        for (int x = 0; x < iloscSlotowX; x++)
        {
            for (int y = 0; y < iloscSlotowY; y++)
            {
                // For example, slot x=1, y=2 on a 1000x800 screen starts at (225, 408) and is 70
                // by 96 pixels.
                Rect slot = new Rect(Screen.width * 0.15f + (x * Screen.width * 0.075f), Screen.height * 0.25f + (y * Screen.height * 0.13f), Screen.width * 0.07f, Screen.height * 0.12f);
                GUI.Box(slot, "", skin.GetStyle("SlotEkwipunku"));

                if (listaPosiadanychPrzedmiotow[iterator].id != 0)
                {
                    GUI.DrawTexture(slot, listaPosiadanychPrzedmiotow[iterator].ikonaPrzedmiotu);
                }

                if (Event.current.type == EventType.MouseDown && slot.Contains(Event.current.mousePosition))
                {
                    Debug.Log("Kliknieto slot");
                    UzyjPrzedmiot(listaPosiadanychPrzedmiotow[iterator].id, true);
                }

                iterator++;
            }
        }
    }

    void UzyjPrzedmiot(int id, bool czyUsunac)
    {
        // Only id 2 is handled; other ids do nothing.
        if (id == 2)
        {
            Debug.Log("Uzyto myszki");
        }
    }
}
