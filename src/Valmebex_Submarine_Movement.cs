/*
 * Reads input axes each frame and applies them as impulses in the physics step; particles emit
 * only while up is held.
 */
using UnityEngine;

public class Valmebex_Submarine_Movement : MonoBehaviour
{
    private float moveHorizontal;
    private float moveVertical;


    public float moveSpeed;
    public float sinking;
    public float rising;
    public Rigidbody2D rb;
    private ParticleSystem ps;

    void Start()
    {
        ps = GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        moveHorizontal = Input.GetAxisRaw("Horizontal");
        moveVertical = Input.GetAxisRaw("Vertical");

    }

    void FixedUpdate()
    {
        if (moveHorizontal > 0.1f || moveHorizontal < -0.1f)
        {
            // The impulse is a third of moveSpeed per unit of input: input 1 and moveSpeed 9 give
            // 3.
            rb.AddForce(new Vector2(moveHorizontal * moveSpeed / 3, 0), ForceMode2D.Impulse);

        }

        if (moveVertical < -0.1f)
        {
            // Sinking adds to the downward input: input -1 and sinking 2 give -3.
            rb.AddForce(new Vector2(0, moveVertical - sinking), ForceMode2D.Impulse);

        }
        if (moveVertical > 0.1f)
        {
            // The sum is halved: input 1 and rising 3 give 2 upward.
            rb.AddForce(new Vector2(0, (moveVertical + rising) / 2), ForceMode2D.Impulse);
            ps.enableEmission = true;

        }
        else
        {
            ps.enableEmission = false;
        }


    }
}
