/*
 * Medium-level start screen. Start jumps three build indices ahead, back subtracts two (undoing
 * MainMenu's +2), and quit closes the application.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MainMenu2 : MonoBehaviour
{
    public void RozpocznijSredni()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
    }

    public void Cofnij()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 2);
    }

    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
}
