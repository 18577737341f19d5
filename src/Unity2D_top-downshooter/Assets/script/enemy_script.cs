using UnityEngine;

public class enemyscript : MonoBehaviour {

	//http://wiki.unity3d.com/index.php?title=FieldOfViewAI_CS related to the look animation
	public static bool playerInSight;
	
	public float fieldOfViewAngle = 120f;
	public int rotationDamping = 10;
	public int moveSpeed = 6;
	
	private GameObject player;
	private SphereCollider col;

	void Awake () 
	{
		// The collider's radius limits the sight ray, so a SphereCollider must be on this object.
		col = GetComponent <SphereCollider>();
		player = GameObject.FindGameObjectWithTag ("GameController");

	}
	//making sure the enemy knows when player is in range and sight
	void OnTriggerStay (Collider other)
	{
		if(other.gameObject.tag == "GameController")
		{
			// playerInSight is static and shared by all enemies, so whichever enemy is evaluated
			// last sets it.
			playerInSight = false;
			Vector3 direction = other.transform.position - transform.position;
			float angle =Vector3.Angle(direction, transform.forward);

			// This is a half-angle test: at 120 the player must lie within 60 degrees of forward.
			if(angle < fieldOfViewAngle * 0.5f)
			{
				RaycastHit hit;

				// The ray starts one unit along this object's up axis.
				if(Physics.Raycast(transform.position + transform.up, direction.normalized, out hit, col.radius))
				{
					if(hit.collider.gameObject.tag == "GameController")
					{
						playerInSight = true;
						//when player is seen, enemy moves with player
						if(playerInSight){
							Vector3 rot = transform.rotation.eulerAngles;
							// Keeps only the y rotation, clearing any x and z tilt.
							rot = new Vector3(0f, rot.y, 0f);
							transform.rotation = Quaternion.Euler(rot);
						}
					}
				}
			}
		}
	}

}
