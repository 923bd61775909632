/*
 * Main menu buttons load the tutorial scene or quit, and GameAnalytics is initialized once this
 * object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GameAnalyticsSDK;

/// <summary>
/// Description of Example
/// GA Inistialisation Guide
/// https://app.gameanalytics.com/guide/8116/coding/unity-3d-sdk-migration-guide.aspx#integrateSDK
/// </summary>
public class MenuScript : MonoBehaviour
{
    public void PlayGame()
    {
        // The scene name must match a scene in the build settings.
        SceneManager.LoadScene("Tutorial_Level");
    }

    public void QuitGame()
    {
        Debug.Log("GAME STOPS");
        Application.Quit();
    }

    void Start()
    {
        GameAnalytics.Initialize();

    }   
}
