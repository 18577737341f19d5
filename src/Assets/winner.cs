/*
 * Each GUI pass draws a centered win box whose Restart button saves level 1 and loads scene 0, and
 * whose Quit button exits.
 */
using UnityEngine;

public class winner : MonoBehaviour
{

    void OnGUI()
    {
        GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 25, 300, 55), "You Win!");
        // The box spans center-25 to center+30, so this 30-high button starts at center+30,
        // directly under it.
        if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - 25 + 55, 150, 30), "Restart Game"))
        {
            PlayerPrefs.SetInt("Player level", 1);
            Application.LoadLevel(0);
        }
        // Starts at center+60, where the Restart button ends.
        if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 + 60, 150, 30), "Quit"))
        {
            Application.Quit();
        }
    }
}
