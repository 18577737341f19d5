using UnityEngine;

public class enemymove2 : MonoBehaviour {
	private Transform player;
	public float rotSpeed = 90000.0f;
	public float movementSpeed = 1.0f;
	public int detectionRange = 1;


	// Update is called once per frame
	void Update () {
		GameObject pl = GameObject.FindWithTag ("GameController");
		player = pl.transform;
		
		// The player is looked up by tag every frame, and detectionRange is in world units.
		float distance = Vector3.Distance (pl.transform.position, transform.position);
		//enables enemy to follow when they get close to player
		if(distance < detectionRange)
		{
			//sets up the enemy AI, the enemy will turn so it's face the player
			Vector3 direction = player.position - transform.position;
			//directioin = in relation to the player
			direction.Normalize();
			//makes sure the value is between 0 and 1
			float rotZ = Mathf.Atan2 (direction.y, direction.x) * Mathf.Rad2Deg - 90;
			//stores the angle in which the enemy's object is facing
			Quaternion toRotation = Quaternion.Euler (0, 0, rotZ);
			// At 90000 degrees per second the turn completes in about one frame.
			transform.rotation = Quaternion.RotateTowards (transform.rotation, toRotation, rotSpeed * Time.deltaTime);
			//enemy's rotation is now facing the player's
		}
	}
}
