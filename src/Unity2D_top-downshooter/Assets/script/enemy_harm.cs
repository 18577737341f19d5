/*
 * While the player stays in contact, plays a punch animation and takes one health point, at most
 * once per second.
 */
using UnityEngine;

public class enemyharm : MonoBehaviour {
	//http://answers.unity3d.com/questions/394096/apply-damage-while-OncollisionStay2D.html
	public static float hitRate = 1.0f;
	void OnCollisionStay2D(Collision2D hit){
		if(hit.gameObject.tag == "GameController" && Time.time > hitRate)
		{
			// hitRate is static, so all enemies with this script share one cooldown.
			hitRate = Time.time + 1;
			animation.Play("rock punch");
			ammogui.playerhealth--;
		}
	}
	
}
