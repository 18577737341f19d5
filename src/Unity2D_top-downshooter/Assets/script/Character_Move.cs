using UnityEngine;

public class charactermove : MonoBehaviour {

	// The smooth time
	public float smoothTime = 0.5f;
	
	// Speed of the character
	public float movingSpeed = 10.0f;
	
	// Update is called once per frame (Every since when game starts)
	void Update () {
		// Movement
		Movement ();
		
		// Make the character look at the mouse
		Vector3 target = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// The forward axis is world Z, so the sprite's up axis turns toward the mouse and only the
		// x/y offset counts.
		transform.rotation = Quaternion.LookRotation (Vector3.forward, target - transform.position);
	}
	
	// Movement
	void Movement() {
		// Keys are tested independently, so two held keys move diagonally, and each step is scaled
		// by deltaTime to stay frame-rate independent.
		if(Input.GetKey(KeyCode.W)){
			transform.position += Vector3.up*movingSpeed*Time.deltaTime;
		}
		if(Input.GetKey(KeyCode.S)){
			transform.position += Vector3.down*movingSpeed*Time.deltaTime;
		}
		if(Input.GetKey(KeyCode.A)){
			transform.position += Vector3.left*movingSpeed*Time.deltaTime;
		}
		if(Input.GetKey(KeyCode.D)){
			transform.position += Vector3.right*movingSpeed*Time.deltaTime;
		}
	}
}
