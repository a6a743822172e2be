/*
 * Frees the cursor and offers replay, menu and quit actions that load scenes at fixed build-index
 * offsets back from this one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MenuPrzejscieTrudny : MonoBehaviour
{
    public void Start()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    public void powtorzPoziom()
    {
        // For example, from build index 9 this reloads index 3.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex-6);
    }

    public void powrotDoMenu()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 9);
    }

    public void Quit()
    {
        Debug.Log("QUIT!");
        Application.Quit();

    }

}
