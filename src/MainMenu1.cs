/*
 * Easy-level start screen. Start jumps three build indices ahead, back goes one index back
 * (undoing MainMenu's +1), and quit closes the application.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MainMenu1 : MonoBehaviour
{
    public void RozpocznijLatwy()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
    }

    public void Cofnij()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }

    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
}
