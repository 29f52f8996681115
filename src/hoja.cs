using UnityEngine;

/// <summary>
/// Moves the object horizontally by the arrow keys only.
/// </summary>
public class hoja : MonoBehaviour
{
    [SerializeField] private float speed;
    private Vector2 direction; // smer memikanja hoče
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        GetInput();
        Move();
    }

    public void Move()
    {
        // Scaling by deltaTime keeps speed in units per second, whatever the frame rate.
        transform.Translate(direction * speed * Time.deltaTime);
    }

    private void GetInput() // read's the player's input
    {
        direction = Vector2.zero;

        // Holding both arrows cancels to zero movement.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            direction += Vector2.left;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            direction += Vector2.right;
        }
    }
}
