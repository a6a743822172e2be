// The ten scenes of the build list, built as the engine would load them: objects, components,
// positions and inspector wiring. Interactive objects stand on a circle of radius 10 round the
// player's start, 30 degrees (5.2 units) apart, so that the crosshair, past the object walked to,
// meets no other. Art is blank.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene into PlayerLoop's object list through static helpers. The three fields below
/// outlive scene loads, so each room builder must call Pokoj before any helper that reads gracz or
/// kamera or places objects on the circle.
/// </summary>
public static class Sceny
{
    /// <summary>
    /// The next free slot on the circle. NaMiejscu takes it and increments it, and Pokoj resets it
    /// to 0. Menu and transition scenes place nothing, so they leave it alone.
    /// </summary>
    static int miejsce;
    static GameObject gracz;
    static Camera kamera;

    /// <summary>
    /// Maps each build index to its builder; Przyklad.Start calls this before PlayerLoop.Load(0).
    /// Indices 0–3 are menus, 4–6 rooms and 7–9 transition screens. Registering an index again
    /// replaces the builder.
    /// </summary>
    public static void Zarejestruj()
    {
        PlayerLoop.Register(0, () => Menu<MainMenu>());
        PlayerLoop.Register(1, () => Menu<MainMenu1>());
        PlayerLoop.Register(2, () => Menu<MainMenu2>());
        PlayerLoop.Register(3, () => Menu<MainMenu3>());
        PlayerLoop.Register(4, PokojLatwy);
        PlayerLoop.Register(5, PokojSredni);
        PlayerLoop.Register(6, PokojTrudny);
        PlayerLoop.Register(7, Przejscie<MenuPrzejscieLatwy>);
        PlayerLoop.Register(8, Przejscie<MenuPrzejscieSredni>);
        PlayerLoop.Register(9, Przejscie<MenuPrzejscieTrudny>);
    }

    /// <summary>
    /// The GameObject constructor appends the object to PlayerLoop's list, so everything made here
    /// joins the scene being built. An inactive object, or a child of one, gets no messages and is
    /// skipped by GameObject.Find and Przyklad's type command. A null parent makes a root object.
    /// </summary>
    static GameObject Obiekt(string nazwa, bool aktywny = true, GameObject rodzic = null)
    {
        var obiekt = new GameObject(nazwa);
        obiekt.SetActive(aktywny);
        obiekt.transform.SetParent(rodzic?.transform);
        return obiekt;
    }

    // An object with a sphere at its own spot.
    static GameObject NaMiejscu(string nazwa, float promien, bool wyzwalacz = false, bool aktywny = true)
    {
        var obiekt = Obiekt(nazwa, aktywny);
        // Slot n sits at (15 + 30n) degrees. Slot 0 is 15° at (9.66, 0, 2.59) and slot 1 is 45° at
        // (7.07, 0, 7.07). The easy room uses the most slots, 0 to 9.
        float kat = (15 + 30 * miejsce++) * MathF.PI / 180;
        obiekt.transform.position = new Vector3(10 * MathF.Cos(kat), 0, 10 * MathF.Sin(kat));
        var sfera = obiekt.AddComponent<SphereCollider>();
        sfera.radius = promien;
        // Raycast skips triggers, so a trigger is never under the crosshair. It only fires
        // OnTriggerEnter against another collider, such as the player's CharacterController with
        // its default radius 0.5. Go leaves the player 1 unit from the target, inside 1.5 + 0.5 =
        // 2.
        sfera.isTrigger = wyzwalacz;
        return obiekt;
    }

    static GameObject Wyzwalacz(string nazwa, bool aktywny = true) => NaMiejscu(nazwa, 1.5f, true, aktywny);
    static GameObject Czesc(string nazwa) => NaMiejscu(nazwa, 0.3f);
    /// <summary>
    /// Created inactive and left with the default tag, so Camera.main never returns these; it only
    /// finds the "Main Camera" object.
    /// </summary>
    static Camera Kamera(string nazwa) => Obiekt(nazwa, false).AddComponent<Camera>();
    /// <summary>
    /// Returns the same object, so calls can be chained; show reports the Image's colour.
    /// </summary>
    static GameObject ZObrazem(GameObject obiekt) => obiekt.AddComponent<Image>().gameObject;

    /// <summary>
    /// Type finds the field by object name and refuses it unless it is active in the hierarchy. A
    /// field under an inactive canvas can't be typed into until that canvas is shown.
    /// </summary>
    static GameObject Pole(string nazwa, GameObject rodzic, bool aktywny = true)
    {
        var pole = ZObrazem(Obiekt(nazwa, aktywny, rodzic));
        pole.AddComponent<InputField>();
        return pole;
    }

    /// <summary>
    /// Click calls any public parameterless method on this script by name.
    /// </summary>
    static void Menu<T>() where T : MonoBehaviour, new() => Obiekt("Menu").AddComponent<T>();

    static void Przejscie<T>() where T : MonoBehaviour, new()
    {
        Menu<T>();
        var czas = Obiekt("Czas");
        // The Text sits on the same object, so show prints the time string CzasPrzejscia writes
        // into it.
        czas.AddComponent<CzasPrzejscia>().czasText = czas.AddComponent<Text>();
    }

    // What every room has: the player, the main camera with the crosshair and the pause menu.
    static void Pokoj()
    {
        // Resets the slot so every room numbers its circle from 0, whatever scene came before.
        miejsce = 0;
        gracz = Obiekt("Gracz");
        gracz.tag = "Player";
        gracz.AddComponent<CharacterController>();
        var glowna = Obiekt("Main Camera");
        glowna.tag = "MainCamera";
        kamera = glowna.AddComponent<Camera>();
        // A Texture2D names itself from its size ("32x32"), which is what GUI.DrawTexture records.
        glowna.AddComponent<PunktMyszki>().punktTekstura = new Texture2D(32, 32);
        // The pause panel is a separate root object, created hidden.
        Obiekt("PauzaMenu").AddComponent<PauzaMenu>().PausePanel = Obiekt("PanelPauzy", false);
    }

    // The board's answer panel; the exit from the board view reads it.
    static liczenieX PanelTablica(GameObject rodzic = null)
    {
        // The panel object carries both the Image and the liczenieX script, and Panel points back
        // to it. Only NapisCzerwony starts shown. Given a parent, as in the hard room, the whole
        // panel stays hidden with that parent.
        var panel = ZObrazem(Obiekt("PanelTablica", true, rodzic));
        var liczenie = panel.AddComponent<liczenieX>();
        liczenie.Panel = panel;
        liczenie.blednaOdpowiedz = Obiekt("BlednaOdpowiedz", false, panel);
        liczenie.dobraOdpowiedz = Obiekt("DobraOdpowiedz", false, panel);
        liczenie.NapisZielony = Obiekt("NapisZielony", false, panel);
        liczenie.NapisCzerwony = Obiekt("NapisCzerwony", true, panel);
        liczenie.interakcjaDrzwi = Obiekt("InterakcjaDrzwi", false);
        return liczenie;
    }

    static GameObject InterakcjaTablica(liczenieX panel)
    {
        // Created inactive, so Triggers ignores it until a script holding it turns it on. It takes
        // the next circle slot, but the answer panel passed in takes none.
        var obiekt = Wyzwalacz("InterakcjaTablica", false);
        var tablica = obiekt.AddComponent<interakcjaTablica>();
        tablica.textCanvas = Obiekt("NapisTablica", false);
        tablica.glownaKamera = kamera;
        tablica.tablicaCamera = Kamera("KameraTablica");
        tablica.czyWyjsc = panel;
        tablica.gracz = gracz;
        return obiekt;
    }

    static GameObject InterakcjaLaptop(bool aktywny, out GameObject canvas)
    {
        // Inactive in the medium room, where the cable script holds it, and active in the hard
        // room.
        var obiekt = Wyzwalacz("InterakcjaLaptop", aktywny);
        var laptop = obiekt.AddComponent<interakcjaLaptop>();
        laptop.textCanvas = Obiekt("NapisE", false);
        laptop.glownaKamera = kamera;
        laptop.laptopCamera = Kamera("KameraLaptop");
        laptop.gracz = gracz;
        laptop.ESC = Obiekt("NapisESC", false);
        // The caller gets the laptop canvas through canvas and parents its input fields under it.
        laptop.wlaczCanvas = canvas = Obiekt("CanvasLaptop", false);
        return obiekt;
    }

    static void PokojLatwy()
    {
        Pokoj();
        // Shares the main camera's object with Camera and PunktMyszki.
        var skrypt = kamera.gameObject.AddComponent<InteractionScript>();
        // A part tagged with its name, and its text.
        (GameObject, GameObject) Czesc(string nazwa)
        {
            var czesc = Sceny.Czesc(nazwa);
            // Each part is tagged with its own name, for example "Procesor", and its text object
            // is "TextProcesor", created hidden.
            czesc.tag = nazwa;
            return (czesc, Obiekt("Text" + nazwa, false));
        }
        (skrypt.procesor, skrypt.textProcesor) = Czesc("Procesor");
        (skrypt.zasilanie, skrypt.textZasilanie) = Czesc("Zasilanie");
        (skrypt.pamiecRam, skrypt.textPamiecRam) = Czesc("PamiecRam");
        (skrypt.plytaglowna, skrypt.textPlytaGlowna) = Czesc("PlytaGlowna");
        (skrypt.dysktwardy, skrypt.textDyskTwardy) = Czesc("DyskTwardy");
        (skrypt.kartaGraficzna, skrypt.textKartaGraficzna) = Czesc("KartaGraficzna");
        skrypt.textZagadka1 = Obiekt("TextZagadka1");
        skrypt.textZagadka2 = Obiekt("TextZagadka2", false);
        skrypt.tablica = Obiekt("Napisy na tablicy", false);
        // Slots so far: the six parts take 0–5 and the board interaction 6. Then come the exit
        // door 7, entrance 8 and chair 9.
        skrypt.interakcjaTablica = InterakcjaTablica(PanelTablica());
        var drzwi = Wyzwalacz("DrzwiWyjsciowe");
        drzwi.AddComponent<otwarcie_drzwi_exit>().Door = drzwi.AddComponent<Animator>();
        var wejscie = Wyzwalacz("Wejscie");
        wejscie.AddComponent<Otwarcie_drzwi>().Door = Obiekt("DrzwiLewe").AddComponent<Animator>();
        // Both scripts sit on the one entrance trigger, each with its own door Animator on an
        // unplaced object.
        wejscie.AddComponent<Otwarcie_drzwiP>().Door = Obiekt("DrzwiPrawe").AddComponent<Animator>();
        var krzeslo = NaMiejscu("Krzeslo", 0.5f);
        krzeslo.AddComponent<Rigidbody>();
        // The mask 1 << 8 = 256 sets only bit 8, which matches this layer. The chair's sphere
        // (0.5) plus the player's (0.5) makes 1, so a go to it ends touching. That sends
        // OnControllerColliderHit because the player moved.
        krzeslo.layer = 8;
        var pchanie = gracz.AddComponent<BasicRigidBodyPush>();
        pchanie.canPush = true;
        pchanie.pushLayers = 1 << 8;
    }

    static void PokojSredni()
    {
        Pokoj();
        Obiekt("BazaDanych").AddComponent<BazaDanych>();
        var ekwipunek = Obiekt("Ekwipunek").AddComponent<EKWIPUNEK>();
        // The inventory starts with 20 default entries.
        for (int i = 0; i < 20; i++) ekwipunek.listaPosiadanychPrzedmiotow.Add(new Przedmiot());
        ekwipunek.skin = new GUISkin();
        var podnoszenie = kamera.gameObject.AddComponent<PodnoszeniePrzedmiotu>();
        podnoszenie.ccamera = kamera;
        podnoszenie.ekwipunek = ekwipunek;
        podnoszenie.skin = new GUISkin();
        podnoszenie.textON = Obiekt("TextON", false);
        podnoszenie.textOFF = Obiekt("TextOFF");
        var ssd = Czesc("SSD");
        // Overrides the tag Czesc would leave, so the item is recognised by the "Przedmiot" tag.
        ssd.tag = "Przedmiot";
        ssd.AddComponent<PrzedmiotDoPodniesienia>().id = 1;
        // A solid sphere, so the camera ray hits it and MouseOver sends it OnMouseEnter,
        // OnMouseOver and OnMouseExit.
        NaMiejscu("Komputer", 0.5f).AddComponent<PodswietlaniePrzedmiotu>();
        Obiekt("WyswietlNapis").AddComponent<wyswietlNapis>().napis = Obiekt("NapisPodlaczKabel");
        var kabel = Czesc("Kabel").AddComponent<podlaczenieKabla>();
        kabel.Kabel = kabel.gameObject.AddComponent<Animator>();
        kabel.panel = Obiekt("PanelMonitora", false);
        kabel.interakcja = InterakcjaLaptop(false, out var canvas);
        kabel.napis = Obiekt("NapisLaptop", false);
        // Under the hidden laptop canvas, so it can't be typed into until the canvas is shown.
        var pierwsze = Pole("InputField1", canvas).AddComponent<InputFieldHandler>();
        // Outside the laptop's canvas: the exit door looks the second field up by type each frame
        // once it is shown, and reads it when the player walks in, after the canvas is closed.
        var drugie = Pole("InputField2", null, false).AddComponent<InputFieldHandler2>();
        pierwsze.wlaczInputField2 = drugie.gameObject;
        drugie.wylaczInputField1 = pierwsze.gameObject;
        drugie.Text1 = Obiekt("Text1", true, canvas);
        drugie.Text2 = Obiekt("Text2", true, canvas);
        // One object is shared by both handlers.
        pierwsze.Dobrze = drugie.Dobrze = Obiekt("Dobrze", false, canvas);
        pierwsze.Zle = drugie.Zle = Obiekt("Zle", false, canvas);
        pierwsze.Panel = drugie.Panel = ZObrazem(Obiekt("PanelLaptop", true, canvas));
        drugie.Podpowiedz = Obiekt("Podpowiedz", false, canvas);
        drugie.zagadka2Tablica = Obiekt("Napisy na tablicy", false);
        drugie.zielony = Obiekt("Zielony", false);
        drugie.czerwony = Obiekt("Czerwony");
        // Unlike the easy room's, this board interaction is active from the start.
        var tablica = Wyzwalacz("InterakcjaTablica").AddComponent<interakcjaTablicaSredni>();
        tablica.textCanvas = Obiekt("NapisTablica", false);
        tablica.glownaKamera = kamera;
        tablica.tablicaCamera = Kamera("KameraTablica");
        tablica.wyjscie = PanelTablica();
        tablica.gracz = gracz;
        var drzwi = Wyzwalacz("DrzwiWyjsciowe");
        drzwi.AddComponent<otwarcie_drzwi_exitSredni>().Door = drzwi.AddComponent<Animator>();
    }

    static void PokojTrudny()
    {
        Pokoj();
        InterakcjaLaptop(true, out var canvas);
        // A root field outside every canvas. Its InputField is handed to both the third and fourth
        // handlers as input2.
        var monitor = Pole("PoleMonitora", null).GetComponent<InputField>();
        var trzecie = Pole("InputField3", canvas).AddComponent<InputFieldHandler3>();
        trzecie.wlaczNapisDrugiejZagadki = Obiekt("NapisZagadka2", false);
        trzecie.input2 = monitor;
        trzecie.canvasKomputer = Obiekt("EkranKomputera", false);
        // The same trigger object is stored in the third handler and given the computer script.
        // Circle slots here: laptop 0, computer 1, key 2, board 3, door 4.
        var komputerObiekt = trzecie.interakcjaKomputer = Wyzwalacz("InterakcjaKomputer", false);
        var komputer = komputerObiekt.AddComponent<interakcjaKomputer>();
        komputer.textCanvas = Obiekt("NapisKomputer", false);
        komputer.komputerCamera = Kamera("KameraKomputer");
        komputer.glownaKamera = kamera;
        komputer.gracz = gracz;
        komputer.ESC = Obiekt("NapisESCKomputer", false);
        komputer.wlaczCanvas = Obiekt("CanvasKomputer", false);
        // Under the hidden computer canvas.
        var czwarte = Pole("InputField4", komputer.wlaczCanvas).AddComponent<InputFieldHandler4>();
        czwarte.wlaczNapisTrzeciejZagadki = Obiekt("NapisZagadka3", false);
        // Everything parented to this board object below stays hidden until the board is shown:
        // the last field, its texts and the answer panel.
        var tablica = czwarte.wlaczTablice = Obiekt("Tablica", false);
        czwarte.input2 = monitor;
        var klucz = Wyzwalacz("InterakcjaKlucz", false).AddComponent<podniesKlucz>();
        klucz.textKlucz = Obiekt("NapisKlucz", false);
        klucz.zielony = Obiekt("Zielony", false);
        klucz.czerwony = Obiekt("Czerwony");
        klucz.klucz = Obiekt("Klucz", false);
        var ostatnia = Pole("InputFieldOstatnia", tablica).AddComponent<InputFieldHandlerOstatnia>();
        // The handler's field to switch off is its own object.
        ostatnia.wylaczInputField1 = ostatnia.gameObject;
        ostatnia.pokazKlucz = klucz.klucz;
        ostatnia.interakcjaKlucz = klucz.gameObject;
        ostatnia.napisKoncowy = Obiekt("NapisKoncowy", false, tablica);
        ostatnia.wylaczText1 = Obiekt("Text1", true, tablica);
        ostatnia.wylaczText2 = Obiekt("Text2", true, tablica);
        ostatnia.wylaczpodpowiedz = Obiekt("Podpowiedz", true, tablica);
        ostatnia.Dobrze = Obiekt("Dobrze", false, tablica);
        ostatnia.Zle = Obiekt("Zle", false, tablica);
        // The answer panel lives under the board and is passed both to the last handler and to the
        // board interaction made next.
        var panel = PanelTablica(tablica);
        ostatnia.Panel = panel.gameObject;
        czwarte.wlaczInterkacjeTablica = InterakcjaTablica(panel);
        var drzwi = Wyzwalacz("DrzwiWyjsciowe");
        // The animator's state set by Play shows up in show as the door's "animator" entry.
        drzwi.AddComponent<Otwarcie_drzwi_exit_trudny>().Door = drzwi.AddComponent<Animator>();
    }
}
