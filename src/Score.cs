/*
 * Counts trash pickups on trigger contact, updating the score text and playing a sound; reaching
 * the trash target loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Score : MonoBehaviour
{
    public Text ScoreText;
    public string Level_name;
    /// <summary>
    /// The integer score is compared to this by equality, so it should be a whole number.
    /// </summary>
    public float amount_of_trash;
    private int ScoreNum;

    [SerializeField]
    private AudioSource pickUpTrashSound;


    void Start()
    {
        ScoreNum = 0;
        ScoreText.text = "0/" + amount_of_trash.ToString();

    }

    private void OnTriggerEnter2D(Collider2D TrashColide)
    {

        if (TrashColide.tag == "TrashTag")
        {
            ScoreNum += 1;
            // The trash object is destroyed so it cannot trigger again.
            Destroy(TrashColide.gameObject);
            ScoreText.text = ScoreNum.ToString() + "/" + amount_of_trash.ToString();
            pickUpTrashSound.Play();

            // Level_name picks the next scene, from Tutorial_Level through Level_03 and then Menu;
            // an unmatched name loads nothing.
            if (ScoreNum == amount_of_trash)
            {
                if (Level_name == "Tutorial_Level")
                {
                    SceneManager.LoadScene("Level_01");
                }
                if (Level_name == "Level_01")
                {
                    SceneManager.LoadScene("Level_02");
                }
                if (Level_name == "Level_02")
                {
                    SceneManager.LoadScene("Level_03");
                }
                if (Level_name == "Level_03")
                {

                    SceneManager.LoadScene("Menu");
                }
                
            }


        }

    }
}
