/*
 * Draws the game-over screen on every GUI pass, with three buttons: retry the saved level, restart
 * from level 1, or quit.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	public GUISkin customSkin;
	public int highlevel;

	void OnGUI(){
		GUI.skin = customSkin;
		// This is re-read from PlayerPrefs on every GUI pass, so Retry loads whichever scene index
		// was last stored under "Player level".
		highlevel = PlayerPrefs.GetInt ("Player level");

		Rect buttonrect = new Rect(Screen.width/2-150, Screen.height/2-25, 300,55);
		GUI.Box (buttonrect, "Game Over");

		Rect buttonrect1 = new Rect(Screen.width/2-150, Screen.height/2-(25-55), 150,30);
		if (GUI.Button (buttonrect1, "Retry Level")) {
			// Health and the three ammo counts are statics, so they are reset here before the
			// level reloads.
			ammogui.playerhealth = 5;
			shooting.AmmoAmountFire=0;
			shooting.AmmoAmountWater=0;
			shooting.AmmoAmountBomb=0;
			Application.LoadLevel(highlevel);
		}

		Rect buttonrect2 = new Rect(Screen.width/2, Screen.height/2-(25-55), 150,30);
		if (GUI.Button (buttonrect2, "Restart Game")) {
			PlayerPrefs.SetInt("Player level", 1);
			Application.LoadLevel(0);
		}

		Rect buttonrect3 = new Rect(Screen.width/2-75, Screen.height/2+(25+35), 150,30);
		if (GUI.Button (buttonrect3, "Quit")) {
			Application.Quit();
		}
		
	}
}
