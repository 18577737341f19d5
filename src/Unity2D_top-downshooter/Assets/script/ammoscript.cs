/*
 * Keeps a static ammo count and swaps a HUD texture chosen by that count; Ammo adds eight when the
 * count is below 25 and spends one on Fire1.
 */
using UnityEngine;

public class ammoscript : MonoBehaviour {
	public AudioClip MachineGunLoading;
	public AudioClip EmptyGun;
	public static int AmmoAmount = 0;
	public Texture2D[] hudAmmoAmount;
	public GUITexture AmmoAmountHUDGUI;
	
	void Start () {
		AmmoAmount = AmmoAmount;
	}
	
	void Update () {

	}
	
	void Ammo() {
		AudioSource.PlayClipAtPoint(MachineGunLoading, transform.position);
		if(AmmoAmount < 25){
			AmmoAmount = AmmoAmount + 8;
			// The count is used as the array index, so the array needs an entry for every index up
			// to 32 (24 plus 8).
			AmmoAmountHUDGUI.texture = hudAmmoAmount[AmmoAmount];
		}
		if(Input.GetButtonDown("Fire1")){
			AmmoAmountHUDGUI.texture = hudAmmoAmount[AmmoAmount];
			AmmoAmount--;
		}
	}
}
