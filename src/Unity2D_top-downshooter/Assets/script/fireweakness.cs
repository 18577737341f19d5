/*
 * Each hit by a fire-tagged object lowers health; at exactly zero, this object, its hitbox and the
 * hitting object are destroyed.
 */
using UnityEngine;

public class fireweakness : MonoBehaviour {
	
	public GameObject self;
	public GameObject hitbox;
	public float health;
	
	void OnCollisionEnter2D(Collision2D ammo) {
		if (ammo.gameObject.tag == "fire") {
			health = health-1;
		}
		if(health==0){
			Destroy (self.gameObject);
			Destroy (hitbox.gameObject);
			Destroy (ammo.gameObject);
		}
		
	}
}
