/*
 * Pause panel controls: pausing shows the panel and freezes time, while continuing, restarting or
 * leaving restores the time scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause_menu : MonoBehaviour
{
    public GameObject Gameover;


    public void RestartLevel()
    {

       
        // Time scale carries across scene loads, so it is reset here to unfreeze the reloaded
        // level.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Time.timeScale = 1f;
    }

    public void ExitGame()
    {

        Application.Quit();
    }
    public void Continue()
    {
        Gameover.SetActive(false);

        Time.timeScale = 1f;
    }
    public void toMenu()
    {
        SceneManager.LoadScene("Menu");
        Time.timeScale = 1f;
    }
    public void Pausegame()
    {

        Gameover.SetActive(true);
        Time.timeScale = 0f;
    }
}
