/*
 * Once no enemy-tagged object is left, resets health and ammo, then after one second loads the
 * next scene index and saves it as the player's level.
 */
using UnityEngine;
using System.Collections;

public class enemydetect : MonoBehaviour {

	// Update is called once per frame
	private int nextlevel; 
	void Update () {

		if(GameObject.FindWithTag ("enemy") == null)
		{
			// The next level is the saved level plus one; for example, saved level 2 loads scene
			// index 3.
			nextlevel = PlayerPrefs.GetInt("Player level") + 1;
			ammogui.playerhealth = 5;
			shooting.AmmoAmountFire=0;
			shooting.AmmoAmountWater=0;
			shooting.AmmoAmountBomb=0;
			StartCoroutine(LoadLevel());
		}

	}

	IEnumerator LoadLevel() {

		yield return new WaitForSeconds (1f);
		Application.LoadLevel(nextlevel);
		PlayerPrefs.SetInt("Player level", nextlevel);
		
	}
}
