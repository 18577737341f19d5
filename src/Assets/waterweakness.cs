using UnityEngine;

public class waterweakness : MonoBehaviour
{
    public GameObject self;
    public GameObject hitbox;
    public float health;
    void OnCollisionEnter2D(Collision2D ammo)
    {
        if (ammo.gameObject.tag == "water")
        {
            health = health - 1; //lose health if hit by ammo
        }
        // Runs on every collision; removal needs health exactly 0, and takes the final water hit
        // too.
        if (health == 0)
        {
            Destroy(self.gameObject); //destory object when health = 0
            Destroy(hitbox.gameObject);
            Destroy(ammo.gameObject);
        }
    }
}
