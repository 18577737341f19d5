/*
 * Shows the controls and which element beats which, with a button back to scene index 0.
 */
using UnityEngine;

public class Instructions : MonoBehaviour {

	void OnGUI(){
		
		Rect buttonrect = new Rect(Screen.width/2-200, Screen.height/2-25, 400,110);
		GUI.Box (buttonrect, "Use W A S D to move\n Press Space to shoot\n Press Q to change ammo type\n Use the right ammo type to kill the enemy.\n Water => Lava\n Fire => Ice\n Bomb => Rock");
		
		// 25-110 is -85, so the button sits 85 pixels below centre, right under the 110-pixel box
		// that starts 25 above centre.
		Rect buttonrect1 = new Rect(Screen.width/2-75, Screen.height/2-(25-110), 150,30);
		if (GUI.Button (buttonrect1, "Main Menu")) {
			Application.LoadLevel(0);
		}
		
	}
}
