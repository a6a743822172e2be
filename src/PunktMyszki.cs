/*
 * Draws the crosshair texture centred on screen on every GUI pass.
 */
using UnityEngine;

public class PunktMyszki : MonoBehaviour
{
    public Texture2D punktTekstura;

    void OnGUI()
    {
        // Subtracting half the texture size centres it. For example, a 32-pixel texture on a
        // 1920-wide screen starts at x = 960 - 16 = 944.
        float pozycjaX = Screen.width / 2 - punktTekstura.width / 2;
        float pozycjaY = Screen.height / 2 - punktTekstura.height / 2;

        GUI.DrawTexture(new Rect(pozycjaX, pozycjaY, punktTekstura.width, punktTekstura.height), punktTekstura);
    }
}
