/*
 * Takes one health point on hitting the player, and destroys itself on contact with anything not
 * tagged enemy.
 */
using UnityEngine;

public class enemybullet : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D ammo) {
		if (ammo.gameObject.tag == "GameController") {
			Destroy (this.gameObject);
			ammogui.playerhealth--;
		}
		if (ammo.gameObject.tag != "enemy") {
			Destroy (this.gameObject);
		}
	}

}
