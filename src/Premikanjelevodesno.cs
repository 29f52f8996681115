/*
 * Each physics step reads only the horizontal axis and sets this object's velocity to it times 5.
 * It mirrors this object and igralec2 by setting their x scale to ±0.5 and toggles the
 * walking-right flags on both Animators. igralec2 is kept 3 units left of this object at the same
 * height.
 */
using UnityEngine;

public class Premikanjelevodesno : MonoBehaviour
{
    public Rigidbody2D rb;
    private float moveX;
    private float moveY;
    private float speed;
    private Vector2 localScale;

    public Animator anim;
    public Animator anim_fant;

    public GameObject igralec2;

    // Start is called before the first frame update
    void Start()
    {
        localScale = transform.localScale;
        speed = 5f;

        anim = GetComponent<Animator>();
        anim_fant = igralec2.GetComponent<Animator>();
    }

    // Update is called once per frame
    private void FixedUpdate()
    {
        moveX = Input.GetAxisRaw("Horizontal");


        // Nothing assigns moveY, so it stays at its default of 0, these checks pass and the
        // velocity built below has no vertical part.
        if (moveX == 1 && moveY == 0){
            localScale.x = 0.5f;
            transform.localScale = localScale;
            anim.SetBool("isWalking_right", true);

            igralec2.transform.localScale = localScale;
            anim_fant.SetBool("Hoja_desno_fant", true);
        }

        if (moveX == -1 && moveY == 0){
            localScale.x = -0.5f;
            transform.localScale = localScale;
            anim.SetBool("isWalking_right", true);

            igralec2.transform.localScale = localScale;
            anim_fant.SetBool("Hoja_desno_fant", true);
        }

        if (moveX == 0){
            anim.SetBool("isWalking_right", false);
            anim_fant.SetBool("Hoja_desno_fant", false);
            

        }

        Vector2 mov = new Vector2(moveX, moveY) * speed;

        rb.velocity = mov;


        // With this object at x = 2, igralec2 is moved to x = -1.
        float x = (transform.position.x - 3 );
        float y = (transform.position.y + 0 );


        igralec2.transform.position = new Vector2(x,y);

    }
}
