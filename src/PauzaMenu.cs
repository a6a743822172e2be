/*
 * Shows the pause panel and freezes scaled time at 0, or hides the panel and restores normal speed
 * at 1.
 */
using UnityEngine;

public class PauzaMenu : MonoBehaviour
{
    public GameObject PausePanel;

    void Update()
    {
    }
    public void PauseGame()
    {
        PausePanel.SetActive(true);
        Time.timeScale = 0f;
    }

    public void Continue()
    {
        PausePanel.SetActive(false);
        Time.timeScale = 1f;
    }
}
