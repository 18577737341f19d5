/*
 * Takes one player health point every 0.1 seconds of contact; the static cooldown is shared by all
 * lava objects.
 */
using UnityEngine;

public class lavakill : MonoBehaviour {
	
	public static float hitRate = 0.1f;
	void OnCollisionStay2D(Collision2D hit){
		if(hit.gameObject.tag == "GameController" && Time.time > hitRate)
		{
			hitRate = Time.time + 0.1f;
			ammogui.playerhealth--;
		}
	}
	
}
