using UnityEngine;

public class Veterny_prud : MonoBehaviour
{
    public Rigidbody2D telicko;
    public float verticality;
    private GameObject ponorka;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named submarine_PNG2 with a Rigidbody2D; overwrites the Inspector
        // telicko.
        ponorka = GameObject.Find("submarine_PNG2");
        telicko = ponorka.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

    }


    void Fixed_update()
    {

    }
    void OnTriggerStay2D(Collider2D other)
    {


        // Applies verticality each physics step while a Vietor-tagged collider stays.
        if (other.gameObject.tag == "Vietor")
        {

            telicko.AddForce(new Vector2(0, verticality), ForceMode2D.Impulse);
        }
    }
}
