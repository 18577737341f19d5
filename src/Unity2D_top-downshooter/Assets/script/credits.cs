/*
 * Shows a centred credits box, with a button under it that returns to scene index 0.
 */
using UnityEngine;

public class credits : MonoBehaviour {
	

	void OnGUI(){
		
		Rect buttonrect = new Rect(Screen.width/2-200, Screen.height/2-25, 400,55);
		GUI.Box (buttonrect, "Concept, Character Models and Animation Sprites: Alex Morgan\n Environment Sprites and Animation : Sam Rivera\n Programming and GUI: Jordan Blake");
		
		// 25-55 is -30, so the button sits 30 pixels below centre, right under the 55-pixel box
		// that starts 25 above centre.
		Rect buttonrect1 = new Rect(Screen.width/2-75, Screen.height/2-(25-55), 150,30);
		if (GUI.Button (buttonrect1, "Main Menu")) {
			Application.LoadLevel(0);
		}
		
	}
}
