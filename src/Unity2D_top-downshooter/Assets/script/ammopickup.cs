/*
 * When the GameController-tagged object touches this pickup, it adds a fixed amount of the ammo
 * type named by its own tag to the shared counts, then destroys the pickup.
 */
using UnityEngine;

public class ammopickup : MonoBehaviour {
	public int fireamount = 5;
	public int wateramount = 5;
	public int bombamount = 5;

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "GameController") {

			if(gameObject.tag == "fire"){
				// The cap is checked before adding, so the count can go past it: 30 plus 5 gives
				// 35.
				if(shooting.AmmoAmountFire <=30){
					shooting.AmmoAmountFire += fireamount;
				}
			}
			if(gameObject.tag == "water"){
				if(shooting.AmmoAmountWater <=40){
					shooting.AmmoAmountWater += wateramount;
				}
			}
			if(gameObject.tag == "bomb"){
				if(shooting.AmmoAmountBomb <=25){
					shooting.AmmoAmountBomb += bombamount;
				}
			}

				Destroy (this.gameObject);
		}

	}
}
