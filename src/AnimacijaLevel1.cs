/*
 * Each physics step reads the raw horizontal and vertical axes and sets this object's Rigidbody2D
 * velocity to that direction times the speed. It also drives walking flags on two Animators, its
 * own and the one on igralec2. Pure horizontal input mirrors both objects through the sign of the
 * x scale, and igralec2 is then placed 0.6 units right of this object.
 */
using UnityEngine;

public class AnimacijaLevel1 : MonoBehaviour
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
        // Only x is overwritten later, with ±0.1, so y and z keep their starting values and the
        // starting x scale is lost on the first turn.
        localScale = transform.localScale;
        speed = 5f;

        anim = GetComponent<Animator>();
        anim_fant = igralec2.GetComponent<Animator>();
    }

    // Update is called once per frame
    private void FixedUpdate()
    {
        moveX = Input.GetAxisRaw("Horizontal");
        moveY = Input.GetAxisRaw("Vertical");

        // Only pure horizontal or pure vertical input reaches these four branches. Diagonal input
        // such as (1, 1) also matches none of the resets below, so every flag keeps its previous
        // value.
        if (moveX == 1 && moveY == 0){
            localScale.x = 0.1f;
            transform.localScale = localScale;
            anim.SetBool("isWalking_right", true);

            igralec2.transform.localScale = localScale;
            anim_fant.SetBool("Hoja_desno_fant", true);
        }

        if (moveX == -1 && moveY == 0){
            localScale.x = -0.1f;
            transform.localScale = localScale;
            anim.SetBool("isWalking_right", true);

            igralec2.transform.localScale = localScale;
            anim_fant.SetBool("Hoja_desno_fant", true);
        }

        if (moveX == 0 && moveY == 1){
            anim.SetBool("isWalking_up", true);

            anim_fant.SetBool("Hoja_gor_fant", true);

        }

        if (moveX == 0 && moveY == -1){
            anim.SetBool("isWalking_down", true);

            anim_fant.SetBool("Hoja_dol_fant", true);

        }

        // The resets run after the setting branches, so an axis released this step has its flags
        // cleared in the same step.
        if (moveY == 0){
            anim.SetBool("isWalking_up", false);
            anim_fant.SetBool("Hoja_gor_fant", false);
        }

        if (moveY == 0){
            anim.SetBool("isWalking_down", false);
            anim_fant.SetBool("Hoja_dol_fant", false);
        }

        if (moveX == 0){
            anim.SetBool("isWalking_right", false);
            anim_fant.SetBool("Hoja_desno_fant", false);
            

        }

        Vector2 mov = new Vector2(moveX, moveY) * speed;

        // The input is not normalized, so a diagonal (1, 1) * 5 gives a speed of about 7.07.
        rb.velocity = mov;


        float x = (transform.position.x + 0.6f );
        float y = (transform.position.y + 0f );


        igralec2.transform.position = new Vector2(x,y);

    }
}
