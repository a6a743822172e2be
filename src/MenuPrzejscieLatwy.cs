/*
 * Easy-level end screen that frees the cursor, then replays or returns to the menu by fixed
 * offsets back from this scene's build index.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MenuPrzejscieLatwy : MonoBehaviour
{
    public void Start()
    {
        // Odblokowanie kursora i pokazanie go
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }
    public void powtorzPoziom()
    {
        // If the main menu is at index 0, this screen sits at 0+1+3+3 = 7, so -6 reaches the easy
        // start screen at 1 and -7 reaches the menu.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 6);
    }

    public void powrotDoMenu()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 7);
    }

    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
}
