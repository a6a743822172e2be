// The typed commands that play the host's part: UI clicks, typing, keys, walking and a look at the scene.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Przyklad
{
    const string Pomoc = "commands: click METHOD | type OBJECT TEXT | key E|I|Escape | go OBJECT | mouse X Y | show\n";

    public static void Start()
    {
        Sceny.Zarejestruj();
        PlayerLoop.Load(0);
        PlayerLoop.Frame();
    }

    public static string Wykonaj(string linia)
    {
        var slowa = linia.Trim().Split(' ', 2);
        string reszta = slowa.Length > 1 ? slowa[1] : "";
        int scena = SceneManager.GetActiveScene().buildIndex;
        string odpowiedz = slowa[0] switch
        {
            "click" => Kliknij(reszta),
            "type" => Wpisz(reszta.Split(' ', 2)),
            "key" => Klawisz(reszta),
            "go" => Idz(reszta),
            "mouse" => Mysz(reszta.Split(' ')),
            "show" => Pokaz(),
            _ => Pomoc,
        };
        // The first frame of a newly loaded scene, as the engine shows it at once.
        if (SceneManager.GetActiveScene().buildIndex != scena) PlayerLoop.Frame();
        return odpowiedz;
    }

    static GameObject Znajdz(string nazwa) => PlayerLoop.Objects.FirstOrDefault(o => o.name == nazwa);

    // A UI button: the public method of that name on the first MonoBehaviour active in the hierarchy that has one.
    static string Kliknij(string metoda)
    {
        var skrypt = PlayerLoop.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(m => m.GetType().GetMethod(metoda, Type.EmptyTypes) != null);
        if (skrypt == null) return $"no button {metoda} here\n";
        skrypt.GetType().GetMethod(metoda, Type.EmptyTypes).Invoke(skrypt, null);
        PlayerLoop.Frame();
        return "";
    }

    // Types into the object's InputField and presses Enter.
    static string Wpisz(string[] slowa)
    {
        string nazwa = slowa[0], tekst = slowa.Length > 1 ? slowa[1] : "";
        var pole = Znajdz(nazwa)?.GetComponent<InputField>();
        if (pole == null || !pole.gameObject.activeInHierarchy) return $"{nazwa} is not an active input field\n";
        pole.text = tekst;
        pole.onEndEdit.Invoke(tekst);
        PlayerLoop.Frame();
        return "";
    }

    static string Klawisz(string nazwa)
    {
        if (!Enum.TryParse(nazwa, true, out KeyCode klawisz)) return Pomoc;
        PlayerLoop.Press(klawisz);
        PlayerLoop.Frame();
        PlayerLoop.Frame();
        return "";
    }

    // Walks the player and the main camera to 1 unit in front of the object, facing it: a frame where
    // the player sets off, so that it stands in what it stands in, then one where it arrives.
    static string Idz(string nazwa)
    {
        var cel = Znajdz(nazwa);
        var gracz = PlayerLoop.Objects.FirstOrDefault(o => o.CompareTag("Player"));
        if (cel == null || gracz == null) return $"cannot walk to {nazwa}\n";
        PlayerLoop.Frame();
        var kierunek = (cel.transform.position - gracz.transform.position).normalized;
        foreach (var o in new[] { gracz, PlayerLoop.Objects.First(o => o.CompareTag("MainCamera")) })
        {
            o.transform.position = cel.transform.position - kierunek;
            o.transform.forward = kierunek;
        }
        PlayerLoop.Frame();
        return "";
    }

    static string Mysz(string[] xy)
    {
        if (xy.Length != 2 || !float.TryParse(xy[0], CultureInfo.InvariantCulture, out var x) || !float.TryParse(xy[1], CultureInfo.InvariantCulture, out var y)) return Pomoc;
        PlayerLoop.Click(new Vector2(x, y));
        PlayerLoop.Frame();
        return "";
    }

    static string Pokaz()
    {
        var tekst = new StringBuilder(FormattableString.Invariant(
            $"scene {SceneManager.GetActiveScene().buildIndex}, cursor {Cursor.lockState} {(Cursor.visible ? "visible" : "hidden")}, time {Time.timeSinceLevelLoad:F2}s\n"));
        foreach (var o in PlayerLoop.Objects.Where(o => o.activeInHierarchy))
        {
            tekst.Append(o.name);
            if (o.GetComponent<Image>() is Image obraz) tekst.Append(" | colour " + (obraz.color == Color.red ? "red" : obraz.color == Color.green ? "green" : obraz.color == Color.white ? "white" : obraz.color));
            if (o.GetComponent<Text>() is Text napis) tekst.Append($" | text \"{napis.text}\"");
            if (o.GetComponent<Animator>()?.state is string stan) tekst.Append($" | animator \"{stan}\"");
            if (o.GetComponent<Rigidbody>() is Rigidbody cialo) tekst.Append($" | velocity {cialo.velocity}");
            tekst.Append('\n');
        }
        foreach (var linia in PlayerLoop.GuiLines) tekst.Append("GUI ").Append(linia).Append('\n');
        return tekst.ToString();
    }
}
