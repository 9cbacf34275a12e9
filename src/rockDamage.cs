/*
 * Deals attackDamage to the player whenever this object's trigger touches it while health is above
 * zero.
 */
using UnityEngine;

public class rockDamage : MonoBehaviour
{ 
    GameObject Player;
    playerHealth playerHealth;

    public int attackDamage = 1;

    void Awake()
    {
        // The player must already exist, tagged "player", when this object wakes.
        Player = GameObject.FindWithTag("player");
        playerHealth = Player.GetComponent<playerHealth>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "player" && playerHealth.currentHealth > 0)
        {
        playerHealth.TakeDamage(attackDamage);
        }
    }

}
