/*
 * When the scene starts, sets the shared static ammo counts from values set in the inspector.
 */
using UnityEngine;

public class levelstart : MonoBehaviour {
	public int fireammo;
	public int waterammo;
	public int bombammo;
	void Start () {
		shooting.AmmoAmountFire = fireammo;
		shooting.AmmoAmountWater = waterammo;
		shooting.AmmoAmountBomb = bombammo;
	}
}
