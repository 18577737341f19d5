/*
 * A reusable ammo pickup that adds ammo by its own tag on contact with the player, then hides
 * itself for one second instead of being destroyed.
 */
using UnityEngine;
using System.Collections;

public class ammopickuprespawn : MonoBehaviour {
	public int fireamount = 10;
	public int wateramount = 12;
	public int bombamount = 5;

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "GameController") {
			
			if(gameObject.tag == "fire"){
				if(shooting.AmmoAmountFire <=30){
					shooting.AmmoAmountFire += fireamount;
					// The coroutine runs on the player's shooting component, so it keeps running
					// while this object is inactive; the colliding object must have a shooting
					// component.
					coll.gameObject.GetComponent<shooting>().StartCoroutine(wait());
				}
			}
			if(gameObject.tag == "water"){
				if(shooting.AmmoAmountWater <=40){
					shooting.AmmoAmountWater += wateramount;
					coll.gameObject.GetComponent<shooting>().StartCoroutine(wait());
				}
			}
			if(gameObject.tag == "bomb"){
				if(shooting.AmmoAmountBomb <=25){
					shooting.AmmoAmountBomb += bombamount;
					coll.gameObject.GetComponent<shooting>().StartCoroutine(wait());
				}
			}

		}
		
	}


	//deactivates a gameobject for a period of time
	//runs on the player, as deactivating this object would stop it
	IEnumerator wait(){
		Debug.Log ("waiting");
		// The object comes back after one second, and a later contact can then refill again.
		gameObject.SetActive (false);
		yield return new WaitForSeconds (1f);
		gameObject.SetActive (true);

		Debug.Log ("Not waiting");
	}
}
