using UnityEngine;

public class Kyslik_Generator : MonoBehaviour
{

    private GameObject oxygen_bar;
    private OxygenTimer casovac_script;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named Oxygen bar with OxygenTimer.
        oxygen_bar = GameObject.Find("Oxygen bar");
        casovac_script = oxygen_bar.GetComponent<OxygenTimer>();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// While a Bublina-tagged collider stays inside, OxygenTimer refills instead of draining.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bublina")
        {
            casovac_script.countDown = false;

        }
    }
    /// <summary>
    /// Leaving the bubble resumes the drain.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bublina")
        {
            casovac_script.countDown = true;

        }
    }
}
