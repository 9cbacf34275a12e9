/*
 * Tracks player health: each hit subtracts damage, and at zero or below the player is marked dead,
 * movement input is disabled and the body is stopped.
 */
using UnityEngine;

public class playerHealth : MonoBehaviour
{
    public int startingHealth = 1;
    public int currentHealth;
    public GameObject player;

    private playerMovement playerMovement;
    private bool isDead;

    public int rockDamage = 1;

    void Awake()
    {
        playerMovement = GetComponent<playerMovement>();
        currentHealth = startingHealth;
    }

    public void TakeDamage(int amount)
    {
        currentHealth -= amount;

        // isDead keeps Death to a single run as later hits push health lower.
        if (currentHealth <= 0 && !isDead)
        {
            Death();
        }
    }
    
    void Death()
    {
        isDead = true;
        playerMovement.enabled = false;
        // Disabling input leaves the last velocity set on the body, so it is zeroed here.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "rock" && currentHealth > 0)
        {
            TakeDamage(rockDamage);
        }
    }
}
