/*
 * Lowers health by a damage value set for each type when hit by fire, water or bomb objects, and
 * hides the renderer for 0.1 seconds on each hit. Once health is zero or less, it spawns the drop
 * prefab here and destroys the assigned self object.
 */
using UnityEngine;
using System.Collections;

public class generalweakness : MonoBehaviour {
	
	public GameObject self;
	public GameObject drop;
	public float health;
	
	public float firedamage;
	public float waterdamage;
	public float bombdamage;
	
	void OnCollisionEnter2D(Collision2D ammo) {
		// A damage value of zero makes this type have no effect at all, so there is no flash
		// either.
		if (ammo.gameObject.tag == "fire" && firedamage != 0) {
			health = health - firedamage;
			StartCoroutine(DamageParticle());
		}
		if (ammo.gameObject.tag == "water" && waterdamage != 0) {
			health = health - waterdamage;
			StartCoroutine(DamageParticle());
		}
		if (ammo.gameObject.tag == "bomb" && bombdamage != 0) {
			health = health - bombdamage;
			StartCoroutine(DamageParticle());
		}
		if(health <=0){
			GameObject clone = Instantiate(drop, transform.position, Quaternion.identity) as GameObject;
			// The drop is spawned at this object's position before the object referenced by self
			// is destroyed.
			Destroy (self);		
		}
		
	}
		
	//https://forum.unity3d.com/threads/change-color-of-game-object-on-collision.180457/
	IEnumerator DamageParticle(){
		renderer.enabled = false;
		yield return new WaitForSeconds(.1f);
		renderer.enabled = true;
	}
}
