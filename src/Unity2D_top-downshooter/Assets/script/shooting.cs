/*
 * Reads input each frame: Q cycles through three ammo types and Space fires the selected one. Ammo
 * counts and the selection are static, so pickups, levelstart, enemydetect and the menus all read
 * or reset the same counters. Each shot spawns a prefab at the player's position, moving along the
 * player's up direction at a speed set by its type.
 */
using UnityEngine;

public class shooting : MonoBehaviour {
	
	public GameObject shotfire;
	public GameObject shotexplode;
	public GameObject shotwater;

	
	public Transform shotSpawn;
	
	private float nextFire;
	private float fireRate = 0.5f;
	private float bulletSpeed = 2.0f;
	
	public static int AmmoAmountFire;
	public static int AmmoAmountWater;
	public static int AmmoAmountBomb;

	public Texture2D[] hudAmmoAmount;
	public GUITexture AmmoAmountHUDGUI;
	/// <summary>
	/// Values: 1 is bomb, 2 is fire, 3 is water; any other value matches no case, so Q can't cycle
	/// it and Space fires nothing.
	/// </summary>
	public static int ammoselect = 0;
	private float delay = 0.2f;
	void Start(){
	// Each scene starts on fire.
	ammoselect = 2;
	AmmoAmountFire = AmmoAmountFire;
	AmmoAmountWater = AmmoAmountWater;
	AmmoAmountBomb = AmmoAmountBomb;
	}
	// Update is called once per frame
	void Update () {
		//controls ammo type, you cycle from fire->water->eartharmor->fire...
		if(Input.GetKey(KeyCode.Q) && Time.time > delay){
			// The 0.2-second gap keeps a held Q from changing type every frame.
			delay = Time.time + 0.2f;
			switch(ammoselect){
			case 1:
				ammoselect = 2;
				break;
			case 2:
				ammoselect = 3;
				break;
			case 3:
				ammoselect = 1;
				break;
			}
		}
		//input to shoot, depending on which ammo type, different projectiles with dirrent speed/fire rates will be shot
		if(Input.GetKey(KeyCode.Space) && Time.time > nextFire){

			// This uses the fireRate left by the previous shot, so each cooldown belongs to the
			// type fired before; after a bomb (1.0), the next fire shot is followed by a 1.0 s
			// wait, not 0.5. An empty magazine still starts the cooldown.
			nextFire = Time.time + fireRate;

			switch(ammoselect){
			case 1:
				if(AmmoAmountBomb > 0){
					fireRate = 1.0f;
					bulletSpeed = 2.7f;
					GameObject clone = Instantiate(shotexplode, transform.position, Quaternion.identity) as GameObject;
					clone.rigidbody2D.velocity = transform.up * bulletSpeed;
					AmmoAmountBomb--;
				}
				break;
			case 2:
				if(AmmoAmountFire > 0){
					fireRate = 0.5f;
					bulletSpeed = 3.0f;
					GameObject clone = Instantiate(shotfire, transform.position, Quaternion.identity) as GameObject;
					clone.rigidbody2D.velocity = transform.up * bulletSpeed;
					AmmoAmountFire--;
				}
				break;
			case 3:
				if(AmmoAmountWater > 0){
					fireRate = 0.6f;
					bulletSpeed = 2.2f;
					GameObject clone = Instantiate(shotwater, transform.position, Quaternion.identity) as GameObject;
					clone.rigidbody2D.velocity = transform.up * bulletSpeed;
					AmmoAmountWater--;
				}
				break;
			}
		}
	}
}
