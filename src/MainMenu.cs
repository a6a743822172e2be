/*
 * Main menu that frees and shows the cursor on start, then either loads a difficulty scene at a
 * fixed build-index offset from the current scene or quits the application.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void Start()
    {
        // Odblokowanie kursora i pokazanie go
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }
    /// <summary>
    /// Easy, medium and hard load the scenes one, two and three indices after this one; for
    /// example, from index 0 they load 1, 2 and 3.
    /// </summary>
    public void PoziomLatwy()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void PoziomSredni()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }

    public void PoziomTrudny()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
    }

    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
}
