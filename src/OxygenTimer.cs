using UnityEngine;
using UnityEngine.UI;

public class OxygenTimer : MonoBehaviour
{

    /// <summary>
    /// Remaining oxygen, about 0 to 1, used directly as fillAmount.
    /// </summary>
    private float currentTime;
    public bool countDown;
    private float moveVertical;
    public float air_leakage_accelerator;
    public float air_getback_accelerator;
    private float currentTime_at_Start;
    public float Time_piece_down;
    private Animator anim;
    // vyska obdlznika
    private Image Image_resizer;
    // obrazovka pre game over 
    public GameObject Gameover;
    public GameObject Continue;
    // Start is called before the first frame update
    void Start()
    {
        // nazov animacnej komponenty ktoru chcem spustit podla tago na gameobjecte
        anim = GetComponent<Animator>();
        // nastavenie casu kedy nastal game over
        currentTime_at_Start = 1.01f;
        currentTime = 1.0f;
        // Scaled once here and again by 10000 per step: an Inspector value of 50 removes 0.00005
        // per FixedUpdate.
        Time_piece_down = Time_piece_down / 100;
        // premenovanie Imaga na image resizer
        Image_resizer = GetComponent<Image>();
        // skrytie game overu
        Gameover.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        moveVertical = Input.GetAxisRaw("Vertical");


    }


    // fixed update kvoli sile
    void FixedUpdate()
    {
        // kedze pri zbdnuti kyslika bublina nemenelo frame na 1 ale na neko inu hodnotu tak sme tento kod nastavili
        if (currentTime > currentTime_at_Start)
        {
            // Snaps back to 1.0 once it passes 1.01, keeping refills from growing without bound.
            currentTime = currentTime_at_Start - 0.01f;
        }

        // konci hra cas vyprsal alebo element ponorky dostal dakolko
        if (currentTime < 0.01f)
        {
            Gameover.SetActive(true);
            Continue.SetActive(false);
            // With timeScale at zero FixedUpdate is no longer called, so the timer freezes.
            Time.timeScale = 0f;
            Image_resizer.fillAmount = 0;

        }
        // ak nevyprsal tak tu je odpocitavanie casu a posuvanie o dany framerate
        else
        {
            // countDown is false while Kyslik_Generator reports a Bublina overlap.
            if (countDown == false)
            {
                currentTime += (Time_piece_down / 10000f) * air_getback_accelerator;
            }
            else
            {
                currentTime -= Time_piece_down / 10000f;

            }

            // Holding up costs extra air on top of the drain or refill.
            if (moveVertical > 0.1f)
            {
                currentTime -= (Time_piece_down / 10000f) * air_leakage_accelerator;
            }
            // meni to velkost obdlznika
            Image_resizer.fillAmount = currentTime;

        }
        // animcia ci je to nizsie ak moze
        anim.SetBool("Islow", currentTime < 0.3f);
        Debug.Log(currentTime);
    }
}
