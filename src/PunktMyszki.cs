using UnityEngine;

public class PunktMyszki : MonoBehaviour
{
    public Texture2D punktTekstura;

    void OnGUI()
    {
        float szerokoscEtykiety = Screen.width / 2 - punktTekstura.width / 2;
        float wysokoscEtykiety = Screen.height / 2 - punktTekstura.height / 2;

        GUI.DrawTexture(new Rect(szerokoscEtykiety, wysokoscEtykiety, punktTekstura.width, punktTekstura.height), punktTekstura);
    }
}
