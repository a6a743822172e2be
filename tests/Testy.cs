// The jobs of the game, played from the main menu through the example's commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor below runs once per test; the
/// assembly attribute above turns off parallel runs because Console.SetOut redirects output for the
/// whole process and the tests read the shared static PlayerLoop state.
/// </summary>
public class Testy
{
    /// <summary>
    /// Two menu clicks that lead to room scene 4, as WstepOtwieraPokojZCelownikiem checks.
    /// </summary>
    static readonly string[] Latwy = ["click PoziomLatwy", "click RozpocznijLatwy"];
    /// <summary>
    /// Six go/key E pairs, so tests slice it two entries per part: [..8] plays the first four
    /// parts, [8..10] the fifth and [10..] the sixth.
    /// </summary>
    static readonly string[] Czesci = ["go Procesor", "key E", "go Zasilanie", "key E", "go PamiecRam", "key E",
        "go PlytaGlowna", "key E", "go DyskTwardy", "key E", "go KartaGraficzna", "key E"];
    static readonly string[] Sredni = ["click PoziomSredni", "click RozpocznijSredni"];
    /// <summary>
    /// Starts with the two Sredni clicks, so DoLaptopa[2..7] ("go SSD" through the key E at Kabel)
    /// is the part to play once Sredni has already been played.
    /// </summary>
    static readonly string[] DoLaptopa = [.. Sredni, "go SSD", "key E", "go Komputer", "go Kabel", "key E", "go InterakcjaLaptop", "key E"];
    /// <summary>
    /// DoKomputera[2..4] is the first trip to InterakcjaLaptop, and [4..] types the answer and goes
    /// on to InterakcjaKomputer.
    /// </summary>
    static readonly string[] DoKomputera = ["click PoziomTrudny", "click RozpocznijTrudny", "go InterakcjaLaptop", "key E",
        "type InputField3 Python", "key Escape", "go InterakcjaKomputer", "key E"];
    /// <summary>
    /// The escaped quotes make the typed text print("Jestem coraz lepszy w programowaniu!") with
    /// real double quotes.
    /// </summary>
    const string Print = "type InputField4 print(\"Jestem coraz lepszy w programowaniu!\")";
    readonly StringWriter log = new StringWriter();

    public Testy()
    {
        Console.SetOut(log);
        // Tests that play more than one route call Przyklad.Start again before each route instead
        // of relying on this call.
        Przyklad.Start();
    }

    // What the commands printed.
    string Graj(params string[] polecenia)
    {
        // Only the text added after this offset is returned, so earlier output in the shared log
        // is left out. Each command's return value is written into the same log as anything
        // printed through Console, in order. For example, if the log holds 120 characters and the
        // commands add 30, the result is log.ToString()[120..].
        int od = log.GetStringBuilder().Length;
        foreach (var polecenie in polecenia) log.Write(Przyklad.Wykonaj(polecenie));
        return log.ToString()[od..];
    }

    /// <summary>
    /// First throws if no object has the name, so a misspelt or destroyed object fails the test
    /// here; with duplicate names the first one found is used.
    /// </summary>
    static GameObject O(string nazwa) => PlayerLoop.Objects.First(o => o.name == nazwa);
    static bool Widac(string nazwa) => O(nazwa).activeInHierarchy;
    static Color Kolor(string nazwa) => O(nazwa).GetComponent<Image>().color;
    static string Stan(string nazwa) => O(nazwa).GetComponent<Animator>().state;
    static int Scena => SceneManager.GetActiveScene().buildIndex;

    // Run after a sleep in the room, so the pass screen shows a time that is not 0.00s.
    static void PokazujeCzas(int scena)
    {
        Assert.Equal(scena, Scena);
        var tekst = O("Czas").GetComponent<Text>().text;
        Assert.Matches(@"^Czas przejścia: \d+[.,]\d\ds$", tekst);
        Assert.True(float.Parse(tekst[16..^1].Replace(',', '.'), CultureInfo.InvariantCulture) >= 0.05f, tekst);
    }

    [Fact]
    public void MenuOtwieraWstepyICofaIKonczy()
    {
        // Each level button is checked for the intro scene it opens (1, 2, 3), with Cofnij in
        // between to get back to the menu.
        Graj("click PoziomLatwy");
        Assert.Equal(1, Scena);
        Graj("click Cofnij", "click PoziomSredni");
        Assert.Equal(2, Scena);
        Graj("click Cofnij", "click PoziomTrudny");
        Assert.Equal(3, Scena);
        bool koniec = false;
        Action wyjscie = () => koniec = true;
        Application.quitting += wyjscie;
        Graj("click Cofnij", "click Quit");
        // The handler is removed before the assert so a failing assert cannot leave it attached to
        // the static event for later tests.
        Application.quitting -= wyjscie;
        Assert.True(koniec);
        Assert.Equal(0, Scena);
    }

    [Theory]
    [InlineData("Latwy", 4)]
    [InlineData("Sredni", 5)]
    [InlineData("Trudny", 6)]
    public void WstepOtwieraPokojZCelownikiem(string poziom, int pokoj)
    {
        Graj("click Poziom" + poziom, "click Rozpocznij" + poziom);
        Assert.Equal(pokoj, Scena);
        // 944 + 32/2 = 960 and 524 + 32/2 = 540, so this is a 32-pixel texture centred on (960,
        // 540).
        Assert.Contains("DrawTexture (944, 524, 32, 32) 32x32", PlayerLoop.GuiLines);
    }

    [Fact]
    public void CzesciKomputeraOdslaniajaTablice()
    {
        // The parts are picked out of order here (KartaGraficzna first), and the asserts check
        // that no board text appears.
        Graj([.. Latwy, "go KartaGraficzna", "key E", "go Procesor", "go Krzeslo", "key E"]);
        Assert.False(Widac("TextKartaGraficzna") || Widac("TextProcesor"));
        Graj(Czesci[..8]);
        // After the first four parts in order, their four texts are shown and TextZagadka2 is not.
        Assert.True(new[] { "TextProcesor", "TextZasilanie", "TextPamiecRam", "TextPlytaGlowna" }.All(Widac));
        Assert.False(Widac("TextZagadka2"));
        Graj(Czesci[8..10]);
        Assert.True(Widac("TextZagadka2"));
        // The fifth part shows TextZagadka2 and hides the earlier part texts and the board
        // inscription.
        Assert.False(Widac("TextZagadka1") || Widac("TextProcesor") || Widac("Napisy na tablicy"));
        Graj(Czesci[10..]);
        Assert.True(Widac("TextKartaGraficzna") && Widac("Napisy na tablicy") && Widac("InterakcjaTablica"));
    }

    [Fact]
    public void WidokTablicyIPowrotWObuKlasach()
    {
        // Two routes reach the board: the easy room after all six parts, and the medium room
        // straight from its intro; both must give the same camera and cursor switch.
        foreach (var droga in new[] { [.. Latwy, .. Czesci], Sredni })
        {
            Przyklad.Start();
            Graj([.. droga, "key E", "go InterakcjaTablica", "key E"]);
            Assert.True(Widac("KameraTablica") && Cursor.visible);
            Assert.False(Widac("Gracz") || Widac("Main Camera"));
            Graj("click wyjscie");
            Assert.True(Widac("Gracz") && Widac("Main Camera"));
            Assert.False(Widac("KameraTablica") || Cursor.visible);
            Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        }
    }

    [Fact]
    public void QuizNaTablicy()
    {
        Graj(Latwy);
        var liczenie = O("PanelTablica").GetComponent<liczenieX>();
        // Each pass answers right with guzik4 first and then wrong, so every wrong button is
        // checked to undo a right answer: colour, door flag and both hints.
        foreach (var zly in new[] { "guzik1", "guzik2", "guzik3", "guzik5" })
        {
            Graj("click guzik4");
            Assert.Equal(Color.green, Kolor("PanelTablica"));
            Assert.True(liczenie.czyOtworzycDrzwi && Widac("InterakcjaDrzwi") && Widac("DobraOdpowiedz"));
            Graj("click " + zly);
            Assert.Equal(Color.red, Kolor("PanelTablica"));
            Assert.False(liczenie.czyOtworzycDrzwi || Widac("InterakcjaDrzwi") || Widac("NapisZielony"));
            Assert.True(Widac("BlednaOdpowiedz") && Widac("NapisCzerwony"));
        }
    }

    [Fact]
    public void DrzwiLatwegoPokojuOtwierajaSiePoDobrejOdpowiedzi()
    {
        Graj([.. Latwy, "click guzik4"]);
        // A right answer alone leaves the door animator without a state until all parts are
        // collected.
        Assert.Null(Stan("DrzwiWyjsciowe"));
        Graj(Czesci);
        Assert.Equal("Otwarcie drzwi wyjsciowe", Stan("DrzwiWyjsciowe"));
        Graj("click guzik2", "go DrzwiWyjsciowe");
        // A wrong answer closes the door again, and walking to it keeps the game in room scene 4.
        Assert.Equal("Zamkniecie drzwi wyjsciowe", Stan("DrzwiWyjsciowe"));
        Assert.Equal(4, Scena);
        Graj("click guzik4", "go Wejscie");
        // The sleep gives the pass screen a time above the 0.05 s that PokazujeCzas demands.
        Thread.Sleep(60);
        Graj("go DrzwiWyjsciowe");
        PokazujeCzas(7);
    }

    [Fact]
    public void WejscieOtwieraObaSkrzydla()
    {
        Graj([.. Latwy, "go Wejscie"]);
        Assert.Equal("otwieranie drzwi lewe", Stan("DrzwiLewe"));
        Assert.Equal("otwieranie drzwi prawe", Stan("DrzwiPrawe"));
    }

    [Fact]
    public void GraczPchaKrzesloTylkoZWarstwPchania()
    {
        Graj([.. Latwy, "go Krzeslo"]);
        var krzeslo = O("Krzeslo").GetComponent<Rigidbody>();
        // The chair's velocity must match the player's forward vector times 1.1 within 1e-4.
        Assert.True((krzeslo.velocity - O("Gracz").transform.forward * 1.1f).magnitude < 1e-4f);
        Przyklad.Start();
        Graj(Latwy);
        // After a fresh start the chair is moved to layer 0, and the same walk must then leave its
        // velocity at the zero default.
        O("Krzeslo").layer = 0;
        Graj("go Krzeslo");
        Assert.Equal(default, O("Krzeslo").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void PodniesienieSSD()
    {
        Graj([.. Sredni, "go SSD"]);
        Assert.Contains("Box (960, 540, 200, 200) \"Nacisnij E aby podniesc\"", PlayerLoop.GuiLines);
        Graj("key E");
        Assert.Equal("SSD", O("Ekwipunek").GetComponent<EKWIPUNEK>().listaPosiadanychPrzedmiotow[0].nazwa);
        Assert.DoesNotContain(PlayerLoop.Objects, o => o.name == "SSD");
        Assert.True(Widac("TextON"));
        Assert.False(Widac("TextOFF"));
    }

    [Fact]
    public void EkwipunekPokazujeSSDIReagujeNaKlikniecie()
    {
        Graj([.. Sredni, "go SSD", "key E", "key I"]);
        // Opening the inventory draws 20 boxes.
        Assert.Equal(20, PlayerLoop.GuiLines.Count(l => l.StartsWith("Box")));
        Assert.Contains("DrawTexture (288, 270, 134.4, 129.6) Ikony/SSD", PlayerLoop.GuiLines);
        Assert.DoesNotContain("Kliknieto slot", Graj("mouse 10 10"));
        Assert.Single(Regex.Matches(Graj("mouse 300 280", "key I"), "Kliknieto slot"));
        Assert.DoesNotContain(PlayerLoop.GuiLines, l => l.StartsWith("Box"));
    }

    [Fact]
    public void KomputerChwaliDopieroPoPodniesieniuSSD()
    {
        Graj([.. Sredni, "go Komputer"]);
        // Before the SSD is picked up, going to Komputer draws no label and shows no cable hint.
        Assert.DoesNotContain(PlayerLoop.GuiLines, l => l.StartsWith("Label"));
        Assert.False(Widac("NapisPodlaczKabel"));
        Graj("go SSD", "key E", "go Komputer");
        Assert.Contains("Label (960, 540, 500, 500) \"Brawo! Udało Ci się rozwiązać drugą zagadkę!\"", PlayerLoop.GuiLines);
        Assert.True(Widac("NapisPodlaczKabel"));
    }

    [Fact]
    public void KabelPodlaczaSieDopieroPoZagadce()
    {
        Graj([.. Sredni, "go Kabel", "key E"]);
        // Using the cable before the computer puzzle leaves its animator without a state.
        Assert.Null(Stan("Kabel"));
        Graj(DoLaptopa[2..7]);
        Assert.Equal("ruchWtyczki", Stan("Kabel"));
        Assert.True(Widac("PanelMonitora") && Widac("InterakcjaLaptop") && Widac("NapisLaptop"));
    }

    [Fact]
    public void WidokLaptopaIKomputeraIPowrot()
    {
        // Each tuple pairs a route with the camera and canvas it must open; Escape must return to
        // the player view with the cursor hidden and locked.
        foreach (var (droga, kamera, ekran) in new[] { (DoLaptopa, "KameraLaptop", "CanvasLaptop"), (DoKomputera, "KameraKomputer", "CanvasKomputer") })
        {
            Przyklad.Start();
            Graj(droga);
            Assert.True(Widac(kamera) && Widac(ekran) && Cursor.visible);
            Assert.False(Widac("Gracz") || Widac("Main Camera"));
            Graj("key Escape");
            Assert.True(Widac("Gracz") && Widac("Main Camera"));
            Assert.False(Widac(kamera) || Widac(ekran) || Cursor.visible);
            Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        }
    }

    [Fact]
    public void TerminalSredniegoPoziomu()
    {
        // 8191 is rejected and 8192 accepted; only the accepted answer opens InputField2 and hides
        // InputField1.
        Graj([.. DoLaptopa, "type InputField1 8191"]);
        Assert.Equal(Color.red, Kolor("PanelLaptop"));
        Assert.True(Widac("Zle"));
        Assert.False(Widac("InputField2"));
        Graj("type InputField1 8192");
        Assert.True(Widac("InputField2") && Widac("Napisy na tablicy") && Widac("Podpowiedz"));
        Assert.False(Widac("InputField1") || Widac("Text1"));
        var drugie = O("InputField2").GetComponent<InputFieldHandler2>();
        Graj("type InputField2 Bootowanie!");
        Assert.Equal(Color.red, Kolor("PanelLaptop"));
        // "Bootowanie!" is rejected and "bootowanie" accepted, and only the accepted text sets
        // czyOtworzycDrzwi.
        Assert.False(drugie.czyOtworzycDrzwi || Widac("Zielony"));
        Graj("type InputField2 bootowanie");
        Assert.Equal(Color.green, Kolor("PanelLaptop"));
        Assert.True(drugie.czyOtworzycDrzwi && Widac("Zielony"));
        Assert.False(Widac("Czerwony"));
    }

    [Fact]
    public void WyjscieZeSredniegoPokoju()
    {
        Graj([.. DoLaptopa, "type InputField1 8192", "key Escape", "go DrzwiWyjsciowe"]);
        Assert.Equal(5, Scena);
        // With only the first laptop answer the door has no state and the game stays in scene 5.
        Assert.Null(Stan("DrzwiWyjsciowe"));
        Graj("go InterakcjaLaptop", "key E", "type InputField2 bootowanie", "key Escape", "go InterakcjaTablica");
        Assert.Equal("Otwarcie drzwi wyjsciowe", Stan("DrzwiWyjsciowe"));
        Thread.Sleep(60);
        Graj("go DrzwiWyjsciowe");
        PokazujeCzas(8);
    }

    [Fact]
    public void TerminaleTrudnegoPoziomu()
    {
        // Typing before the laptop is used yields an error message instead of an answer.
        Assert.Contains("not an active input field", Graj("click PoziomTrudny", "click RozpocznijTrudny", "type InputField3 Python"));
        Graj(DoKomputera[2..4]);
        Assert.False(Widac("InterakcjaKomputer"));
        Graj("type InputField3 Java");
        Assert.Equal(Color.red, Kolor("PoleMonitora"));
        Assert.False(Widac("InterakcjaKomputer") || Widac("NapisZagadka2"));
        Graj(DoKomputera[4..]);
        Assert.True(Widac("InterakcjaKomputer") && Widac("EkranKomputera") && Widac("NapisZagadka2"));
        Assert.Equal(Color.green, Kolor("InputField3"));
        Graj("type InputField4 print(\"hej\")");
        Assert.Equal(Color.red, Kolor("PoleMonitora"));
        Assert.False(Widac("Tablica") || Widac("InterakcjaTablica"));
        Graj(Print);
        Assert.True(Widac("Tablica") && Widac("InterakcjaTablica") && Widac("NapisZagadka3"));
        // range(1, 100) stops one short of the expected answer and is rejected.
        Graj("key Escape", "go InterakcjaTablica", "key E", "type InputFieldOstatnia for i in range(1, 100): print(i)");
        Assert.Equal(Color.red, Kolor("PanelTablica"));
        Assert.False(Widac("Klucz") || Widac("InterakcjaKlucz"));
        // The accepted text here has no spaces, while KluczOtwieraDrzwiTrudnegoPokoju is accepted
        // with "range(1, 101): print(i)", so both spacings pass.
        Graj("type InputFieldOstatnia for i in range(1,101):print(i)");
        Assert.Equal(Color.green, Kolor("PanelTablica"));
        Assert.True(Widac("Klucz") && Widac("InterakcjaKlucz") && Widac("NapisKoncowy"));
        Assert.False(Widac("InputFieldOstatnia") || Widac("Text1"));
    }

    [Fact]
    public void KluczOtwieraDrzwiTrudnegoPokoju()
    {
        Graj([.. DoKomputera, Print, "key Escape", "go InterakcjaTablica", "key E",
            "type InputFieldOstatnia for i in range(1, 101): print(i)", "click wyjscie", "go DrzwiWyjsciowe"]);
        // The board answer alone leaves the game in scene 6 at the door; the key is needed too.
        Assert.Equal(6, Scena);
        Graj("go InterakcjaKlucz", "key E");
        Assert.True(Widac("Zielony"));
        Assert.False(Widac("Czerwony") || Widac("Klucz"));
        Assert.Equal("Otwarcie drzwi wyjsciowe", Stan("DrzwiWyjsciowe"));
        Thread.Sleep(60);
        Graj("go DrzwiWyjsciowe");
        PokazujeCzas(9);
    }

    [Theory]
    [InlineData(7, 1)]
    [InlineData(8, 2)]
    [InlineData(9, 3)]
    public void EkranPrzejsciaPowtarzaWracaIKonczy(int ekran, int wstep)
    {
        // PlayerLoop.Load jumps straight to a pass screen (7, 8, 9) without playing the room, and
        // each screen's repeat button must open the matching intro (1, 2, 3).
        PlayerLoop.Load(ekran);
        Graj("click powtorzPoziom");
        Assert.Equal(wstep, Scena);
        PlayerLoop.Load(ekran);
        Graj("click powrotDoMenu");
        Assert.Equal(0, Scena);
        PlayerLoop.Load(ekran);
        // Quit on a pass screen is checked by its printed text rather than by the scene.
        Assert.Contains("QUIT!", Graj("click Quit"));
    }

    [Fact]
    public void PauzaZatrzymujeCzas()
    {
        Graj([.. Latwy, "click PauseGame"]);
        Assert.True(Widac("PanelPauzy"));
        // The clock is read again after a 20 ms sleep and one played command; it must stay the
        // same while paused and grow after Continue.
        float czas = Time.timeSinceLevelLoad;
        Thread.Sleep(20);
        Graj("key E");
        Assert.Equal(czas, Time.timeSinceLevelLoad);
        Graj("click Continue");
        Assert.False(Widac("PanelPauzy"));
        Thread.Sleep(20);
        Graj("key E");
        Assert.True(Time.timeSinceLevelLoad > czas);
    }
}
