using UnityEngine;

public class ammogui : MonoBehaviour {

	public static int playerhealth = 20;
	/// <summary>
	/// Indexed by shooting.ammoselect, 1 to 3.
	/// </summary>
	string[] names = {"", "Bomb", "Fire", "Water"};

	//shows the health and the ammo of each element
	void OnGUI(){
		GUI.Box (new Rect(0, 0, 150, 90), "Health: " + playerhealth + "\nFire: " + shooting.AmmoAmountFire + "\nWater: " + shooting.AmmoAmountWater + "\nBomb: " + shooting.AmmoAmountBomb + "\nSelected: " + names[shooting.ammoselect]);
	}

	//game over when the health runs out
	void Update(){
		if(playerhealth <= 0){
			Application.LoadLevel("gameover");
		}
	}
}
