/*
 * Button handlers that load a scene by name or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Button_Script : MonoBehaviour
{
    public void MoveToScene(string scene_name)
    {
        SceneManager.LoadScene(scene_name);
    }
    public void ExitGame()
    {
        //ExitGame
        Application.Quit();
    }
}
