/*
 * Each frame sets the player's velocity from the input axes, scaled by speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class playerMovement : MonoBehaviour
{
    float moveX;
    float moveY;
    public float speed;
    private Rigidbody2D rb;    

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        moveX = Input.GetAxis("Horizontal");
        moveY = Input.GetAxis("Vertical");

        // Velocity is replaced rather than added to, so the player slows to a stop as the axes
        // return to zero.
        rb.velocity = new Vector2(moveX * speed, moveY * speed);
        
    }
}
