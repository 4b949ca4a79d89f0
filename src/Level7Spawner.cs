/*
 * Start moves the player to newPosition, spawns three myEnemy at points 0 to 2 and polls every 0.5
 * s from 2 s on. When fewer than two objects tagged "Enemy" remain, two myEnem22 spawn at point 3
 * and polling stops. Five seconds later a final wave adds two myEnem22 at point 4 and Lions at
 * points 3 and 2.
 */
using UnityEngine;
public class Level7Spawner : MonoBehaviour {
	
	public GameObject newPosition;
	/// <summary>
	/// Needs at least five entries: index 3 serves the reinforcement wave and the final wave, index
	/// 4 the final wave only.
	/// </summary>
	public GameObject[] allEnemiesPositions;
	private GameObject lvlHandler;
	private GameObject myPlayer;
	public GameObject myEnemy;
	public GameObject myEnem22;
	public GameObject Lion;
	private int[] arr;
	private int hightestV;
	private GameObject generationPoint;
	private int totalEnemiesGenerated;
	
	// Use this for initialization
	void Start ()
	{
		totalEnemiesGenerated = 0;
		hightestV = 1;
		lvlHandler = GameObject.Find("LevelHandler");
		myPlayer = lvlHandler.GetComponent<LevelHandler>().Player;
		myPlayer.transform.position = newPosition.transform.position;
		myPlayer.transform.rotation = newPosition.transform.rotation;
		
			Instantiate(myEnemy, allEnemiesPositions[0].transform.position, Quaternion.identity);	
			Instantiate(myEnemy, allEnemiesPositions[1].transform.position, Quaternion.identity);	
			Instantiate(myEnemy, allEnemiesPositions[2].transform.position, Quaternion.identity);	
				
				InvokeRepeating("EnemyGenerator", 2, 0.5f);		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	
	
	void EnemyGenerator()
	{
		GameObject[] arrayofEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		if(arrayofEnemies.Length<2)
		{					
			Instantiate(myEnem22, allEnemiesPositions[3].transform.position, Quaternion.identity);	
			Instantiate(myEnem22, allEnemiesPositions[3].transform.position, Quaternion.identity);			
			CancelInvoke("EnemyGenerator");
			// The final wave runs once, 5 s after this one, whether or not enemies remain.
			Invoke("FinalWaveGenerator", 5);
		}
	}
	
	void FinalWaveGenerator()
	{		
		Instantiate(myEnem22, allEnemiesPositions[4].transform.position, Quaternion.identity);	
		Instantiate(myEnem22, allEnemiesPositions[4].transform.position, Quaternion.identity);
		
		Instantiate(Lion, allEnemiesPositions[3].transform.position, Quaternion.identity);
		Instantiate(Lion, allEnemiesPositions[2].transform.position, Quaternion.identity);
	}
}
