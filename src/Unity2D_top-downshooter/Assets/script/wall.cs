/*
 * Destroys whatever object is passed to its handler, without checking its tag.
 */
using UnityEngine;

public class wall : MonoBehaviour {
	
	void OnTriggerCollision2D(Collision2D ammo) {
		Destroy (ammo.gameObject);
	}
	
}
