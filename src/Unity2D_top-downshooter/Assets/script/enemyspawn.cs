using UnityEngine;
using System.Collections;

public class enemyspawn : MonoBehaviour {

	//http://gamedev.stackexchange.com/questions/80180/how-to-rotate-a-direction-vector-with-random-amount-in-unityc
	
	private float nextSpawn = 5.0f;
	public int spawnRate;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	
	int spawnthis;
	public int spawncount =1; 
	public int spawnnumber =1;
	int wavesize;
	int nextlevel;
	
	//keeps the number of enemies in a wave
	void Start () {
		wavesize = spawnnumber;
	}
	
	
	// Update is called once per frame
	void Update () {
		//if statement that controls the number of enemies that are spawned
		//decrementing number of enemies through code
		StartCoroutine(SpawnWaves());

		// The next level loads only when the field is empty and every wave is used up.
		if(GameObject.FindWithTag ("enemy") == null && spawncount<=0)
		{
			nextlevel = PlayerPrefs.GetInt("Player level") + 1;
			ammogui.playerhealth = 5;
			shooting.AmmoAmountFire=0;
			shooting.AmmoAmountWater=0;
			shooting.AmmoAmountBomb=0;
			Application.LoadLevel(nextlevel);
			PlayerPrefs.SetInt("Player level", nextlevel);
		}
	}
	//time between each spawn
	IEnumerator SpawnWaves() {
		if(GameObject.FindWithTag ("enemy") == null)
		{
			// Each time the field empties, one wave is used up, so spawncount 1 gives a single
			// wave.
			spawncount = spawncount-1;
			//each wave left starts full
			if(spawnnumber <=0 && spawncount >=0) spawnnumber = wavesize;
			
			while(spawnnumber >=1){
				// Reseeds from the clock ticks, truncated to int, before each pick.
				Random.seed = (int)System.DateTime.Now.Ticks;
				//random seed determines type of enemy
				spawnthis = Random.Range(1,4);
				Debug.Log(spawnthis);
				
				switch (spawnthis)
				{
				case 1:
					GameObject clone = Instantiate(enemy1, transform.position, Quaternion.identity) as GameObject;
					spawnnumber = spawnnumber-1;
					// spawnRate seconds pass between spawns within a wave.
					yield return new WaitForSeconds (spawnRate);
					spawnthis = Random.Range(1,4);
					break;
				case 2:
					GameObject clone2 = Instantiate(enemy2, transform.position, Quaternion.identity) as GameObject;
					spawnnumber = spawnnumber-1;
					yield return new WaitForSeconds (spawnRate);
					spawnthis = Random.Range(1,4);
					break;
				case 3:
					GameObject clone3 = Instantiate(enemy3, transform.position, Quaternion.identity) as GameObject;
					spawnnumber = spawnnumber-1;
					yield return new WaitForSeconds (spawnRate);
					spawnthis = Random.Range(1,4);
					break;
				default:
					spawnnumber = spawnnumber-1;
					break;
				}
			}
		}
		
	}
}
