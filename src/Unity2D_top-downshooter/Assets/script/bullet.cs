using UnityEngine;

public class bullet : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D ammo) {
		// Anything that is not the player destroys this projectile.
		if (ammo.gameObject.tag != "GameController") {
			Destroy (this.gameObject);
		}
	}

}
