/*
 * Serializable item record. The three-argument constructor loads the icon from Resources at
 * "Ikony/" plus the item name; the empty constructor leaves every field at its default.
 */
using UnityEngine;

[System.Serializable]
public class Przedmiot
{

    public int id;
    public string nazwa;
    public string opis;
    public Texture2D ikonaPrzedmiotu;

    public Przedmiot()
    {

    }

    public Przedmiot(int Id, string Nazwa, string Opis)
    {
        id = Id;
        nazwa = Nazwa;
        opis = Opis;
        ikonaPrzedmiotu = Resources.Load<Texture2D>("Ikony/" + nazwa);
    }
}
