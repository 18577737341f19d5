using UnityEngine;

public class enemyweapon : MonoBehaviour {
	public GameObject shot;
	public int attackRange=1;
	public float bulletSpeed = 5.0f;
	public float fireRate = 1.0f;
	
	private float nextFire = 0.1f;
	//enemy behavior when close to the player, the enemy will strike the player
	void Update () {
		GameObject pl = GameObject.FindWithTag ("GameController");
		
		float distance = Vector3.Distance (pl.transform.position, transform.position);
		// Fires at most once per fireRate seconds while the player is within attackRange units.
		if(distance < attackRange && Time.time > nextFire){
			nextFire = Time.time + fireRate;
			GameObject clone = Instantiate(shot, transform.position, Quaternion.identity) as GameObject;
			// The shot moves along this object's up axis at bulletSpeed, so the prefab needs a
			// Rigidbody2D.
			clone.rigidbody2D.velocity = transform.up * bulletSpeed;
		}
	}
}
