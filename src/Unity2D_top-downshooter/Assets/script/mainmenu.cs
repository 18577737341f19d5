/*
 * Draws the main menu on every GUI pass: it shows the saved highest level and has buttons for New
 * Game, Continue, Instructions, Quit and Credits. New Game and Continue both set health to 20 and
 * all ammo to 0, but only New Game resets the saved level to 1.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour {

	public GUISkin customSkin;
	public int highlevel;

	void OnGUI(){
		GUI.skin = customSkin;
		highlevel = PlayerPrefs.GetInt ("Player level");
		// A missing key reads as 0, so the first visit stores level 1; on that pass the box still
		// shows 0, because highlevel was read before the write.
		if (highlevel <= 0) {
			PlayerPrefs.SetInt("Player level", 1);
		}

		Rect buttonrect = new Rect(Screen.width/2-150, Screen.height/2-25, 300,55);
		GUI.Box (buttonrect, "Welcome to the element arena!\nHighest Level: " + highlevel);

		Rect buttonrect1 = new Rect(Screen.width/2-150, Screen.height/2-(25-55), 150,30);
		if (GUI.Button (buttonrect1, "New Game")) {
			Application.LoadLevel(1);
			PlayerPrefs.SetInt("Player level", 1);
			ammogui.playerhealth = 20;
			shooting.AmmoAmountFire=0;
			shooting.AmmoAmountWater=0;
			shooting.AmmoAmountBomb=0;
		}

		Rect buttonrect2 = new Rect(Screen.width/2, Screen.height/2-(25-55), 150,30);
		if (GUI.Button (buttonrect2, "Continue")) {
			// The saved level number is used directly as the scene index.
			Application.LoadLevel(highlevel);
			ammogui.playerhealth = 20;
			shooting.AmmoAmountFire=0;
			shooting.AmmoAmountWater=0;
			shooting.AmmoAmountBomb=0;
		}

		Rect buttonrect3 = new Rect(Screen.width-150, Screen.height-30, 150,30);
		if (GUI.Button (buttonrect3, "Instructions")) {
			// Instructions and Credits load scenes by name, not by index.
			Application.LoadLevel("instructions");
		}

		Rect buttonrect4 = new Rect(Screen.width/2-75, Screen.height-30, 150,30);
		if (GUI.Button (buttonrect4, "Quit")) {
			Application.Quit();
		}

		Rect buttonrect5 = new Rect(0, Screen.height-30, 150,30);
		if (GUI.Button (buttonrect5, "Credits")) {
			Application.LoadLevel("credit");
		}
		
	}
}
