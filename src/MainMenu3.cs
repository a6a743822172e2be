/*
 * Hard-level start screen. Start jumps three build indices ahead, back subtracts three (undoing
 * MainMenu's +3), and quit closes the application.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MainMenu3 : MonoBehaviour

{
    public void RozpocznijTrudny()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
    }

    public void Cofnij()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 3);
    }

    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
}
