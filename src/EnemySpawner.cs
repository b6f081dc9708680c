/*
 * Spawns enemies every spawnTime seconds. Start spawns at once, and Update schedules
 * ChooseRandomSpawnPoint whenever no call is pending. Each call picks a lane at random and takes
 * the enemy type from RoundMan.enemyToSpawn, then SpawnEnemy instantiates it there, or twice when
 * RoundMan.bothLanes is set.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour 
{
	/* randomly spawns the enemies after an interval of time.*/

	public GameObject SpawnRight1;
	public GameObject SpawnRight2;
	public GameObject SpawnRight3;
	public GameObject SpawnLeft1;
	public GameObject SpawnLeft2;
	public GameObject SpawnLeft3;

	public float spawnTime = 1f;
	public float weaponSpawnTime = 5f;
    
	private int currentLevel = 1;

	public GameObject L1_Prefab1;
	public GameObject L1_Prefab2;
	public GameObject L1_Prefab3;
	public GameObject L1_Prefab4;
	public GameObject L1_Prefab5;
	public GameObject L2_Prefab1;
	public GameObject L2_Prefab2;
	public GameObject L2_Prefab3;
	public GameObject L2_Prefab4;
	public GameObject L2_Prefab5;
	public GameObject L3_Prefab1;
	public GameObject L3_Prefab2;
	public GameObject L3_Prefab3;
	public GameObject L3_Prefab4;
	public GameObject L4_Prefab1;
	public GameObject L4_Prefab2;
	public GameObject L4_Prefab3;
	public GameObject L5_Prefab1;
	public GameObject L5_Prefab2;
	public GameObject L5_Prefab3;
	public GameObject L5_Prefab4;
	public GameObject MiniBoss_Prefab1;
	public GameObject MiniBoss_Prefab2;
	public GameObject MiniBoss_Prefab3;
	public GameObject MiniBoss_Prefab4;
	public GameObject MiniBoss_Prefab5;
	public GameObject MiniBoss_Prefab6;
	public GameObject Boss_Prefab1;
	public GameObject Boss_Prefab2;
	public GameObject Boss_Prefab3;
	public GameObject Boss_Prefab4;

	/// <summary>
	/// This is true while a ChooseRandomSpawnPoint call is scheduled, and it is cleared inside that
	/// call so the next Update schedules the following one.
	/// </summary>
	private bool isInvoking;
	int randomNumber;
	int randomEnemyNumber;
	int randomBossNumber;
	int randomWeaponNumber;
	public GameObject randomPoint;
	public GameObject randomEnemy;

	public RoundMan roundMan;
	void Start () 
	{
		ChooseRandomSpawnPoint ();
	}

	void Update () 
	{
		if (isInvoking == false) 
		{
			
			// Only one call is pending at a time, so spawns stay spaced by spawnTime instead of
			// stacking up every frame.
			Invoke ("ChooseRandomSpawnPoint", spawnTime);
			isInvoking = true;
			
		}

		
	}

	private void ChooseRandomSpawnPoint()
    {
		currentLevel++;
		isInvoking = false;
		
			// Unity's integer Random.Range excludes its upper bound, so the roll is 1 or 2, giving
			// the right or left middle lane with even odds.
			randomNumber = Random.Range (1, 3);
			if (randomNumber == 1) {
				randomPoint = SpawnRight2;
			} else if (randomNumber == 2) {
				randomPoint = SpawnLeft2;
			} else {
				randomPoint = SpawnRight2;
			}
		

		ChooseRandomEnemy();			
 	}

	private void ChooseRandomEnemy()
    {
		// The type is not random. Numbers 1–5 map to level 1 prefabs, 6–10 to level 2, 11–14 to
		// level 3, 15–17 to level 4, 18–21 to level 5, 22–27 to mini bosses and 28–31 to bosses,
		// and any other number leaves randomEnemy as it was.
		randomEnemyNumber = roundMan.enemyToSpawn;

		if (randomEnemyNumber == 1) 
		{
			randomEnemy = L1_Prefab1;
		}
		else if (randomEnemyNumber == 2) 
		{
			randomEnemy = L1_Prefab2;
		}
		else if (randomEnemyNumber == 3) 
		{
			randomEnemy = L1_Prefab3;
		}
		else if (randomEnemyNumber == 4) 
		{
			randomEnemy = L1_Prefab4;
		}
		else if (randomEnemyNumber == 5) 
		{
			randomEnemy = L1_Prefab5;
		}
		else if (randomEnemyNumber == 6) 
		{
			randomEnemy = L2_Prefab1;
		}
		else if (randomEnemyNumber == 7) 
		{
			randomEnemy = L2_Prefab2;
		}
		else if (randomEnemyNumber == 8) 
		{
			randomEnemy = L2_Prefab3;
		}
		else if (randomEnemyNumber == 9) 
		{
			randomEnemy = L2_Prefab4;
		}
		else if (randomEnemyNumber == 10) 
		{
			randomEnemy = L2_Prefab5;
		}
		else if (randomEnemyNumber == 11) 
		{
			randomEnemy = L3_Prefab1;
		}
		else if (randomEnemyNumber == 12) 
		{
			randomEnemy = L3_Prefab2;
		}
		
		else if (randomEnemyNumber == 13) 
		{
			randomEnemy = L3_Prefab3;
		}
		else if (randomEnemyNumber == 14) 
		{
			randomEnemy = L3_Prefab4;
		}
		else if (randomEnemyNumber == 15) 
		{
			randomEnemy = L4_Prefab1;
		}
		else if (randomEnemyNumber == 16) 
		{
			randomEnemy = L4_Prefab2;
		}
		else if (randomEnemyNumber == 17) 
		{
			randomEnemy = L4_Prefab3;
		}
		else if (randomEnemyNumber == 18) 
		{
			randomEnemy = L5_Prefab1;	
		}
		else if (randomEnemyNumber == 19) 
		{
			randomEnemy = L5_Prefab2;	
		}
		else if (randomEnemyNumber == 20) 
		{
			randomEnemy = L5_Prefab3;	
		}
		else if (randomEnemyNumber == 21) 
		{
			randomEnemy = L5_Prefab4;	
		}
		else if (randomEnemyNumber == 22) 
		{
			randomEnemy = MiniBoss_Prefab1;	
		}
		else if (randomEnemyNumber == 23) 
		{
			randomEnemy = MiniBoss_Prefab2;	
		}
		else if (randomEnemyNumber == 24) 
		{
			randomEnemy = MiniBoss_Prefab3;	
		}
		else if (randomEnemyNumber == 25) 
		{
			randomEnemy = MiniBoss_Prefab4;	
		}
		else if (randomEnemyNumber == 26) 
		{
			randomEnemy = MiniBoss_Prefab5;	
		}
		else if (randomEnemyNumber == 27) 
		{
			randomEnemy = MiniBoss_Prefab6;	
		}
		else if (randomEnemyNumber == 28) 
		{
			randomEnemy = Boss_Prefab1;	
		}
		else if (randomEnemyNumber == 29) 
		{
			randomEnemy = Boss_Prefab2;	
		}
		else if (randomEnemyNumber == 30) 
		{
			randomEnemy = Boss_Prefab3;	
		}
		else if (randomEnemyNumber == 31) 
		{
			randomEnemy = Boss_Prefab4;	
		}

		currentLevel = 1;
		
		Invoke ("SpawnEnemy", 0f);
		

	}

    private void SpawnEnemy()
    {
		// With one lane the spawn point's own rotation is used. With both lanes, two copies appear
		// at the chosen point, one rotated like SpawnLeft2 and one like SpawnRight2. EnemyMover
		// translates along local left, so the rotation sets each copy's direction of travel.
		if (roundMan.bothLanes == false)
		{

			Instantiate(randomEnemy, randomPoint.gameObject.transform.position, randomPoint.gameObject.transform.rotation);
		}
		else
		{
			Instantiate(randomEnemy, randomPoint.gameObject.transform.position, SpawnLeft2.gameObject.transform.rotation);
			Instantiate(randomEnemy, randomPoint.gameObject.transform.position, SpawnRight2.gameObject.transform.rotation);
		}

    }

}
