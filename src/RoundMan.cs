/*
 * Each frame this component copies the round number from a RoundManager and, when its spawn flag
 * is raised, loads a fixed table of settings for that round: enemy count, lanes, and score, speed
 * and damage multipliers. There are two tables: a normal one and a gentler one used when the
 * RoundManager's easyMode is set. In normal mode a round can also switch the RoundManager's spawn
 * time between its default and double values, trigger a weapon boost, and start a timed fly-in.
 * During the fly-in the round's speed multiplier is swapped for speedMulti and then restored by a
 * delayed FlyOut.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundMan : MonoBehaviour
{
    /// <summary>
    /// Local copy of RoundManager.roundNumber, refreshed at the top of every Update so the table
    /// lookups below see the current round in the same frame.
    /// </summary>
    public int roundNumber;
	/// <summary>
	/// Drawn with Unity's integer Random.Range, whose upper bound is exclusive, so Random.Range(1,
	/// 6) yields 1 to 5.
	/// </summary>
	public int enemyToSpawn;
	public bool bothLanes;
	public GameObject enemySpawnPoint1;
	public GameObject enemySpawnPoint2;
	/// <summary>
	/// One-shot trigger raised from outside this class; each table entry clears it after applying
	/// its settings, so a round is configured once per raise. For round numbers outside 1 to 22 no
	/// entry matches and the flag stays set.
	/// </summary>
	public bool spawn;
	/// <summary>
	/// Holds the round's own speed multiplier while FlyIn has replaced it with speedMulti, so
	/// FlyOut can put it back.
	/// </summary>
	public float defSpeedMulti;
	/// <summary>
	/// speedMulti is the speed used during a fly-in, and flyOutSeconds is how long that lasts
	/// before FlyOut runs.
	/// </summary>
	public float scoreMultiplier = 1, speedMultiplier = 1, damageMultiplier = 1, speedMulti = 1, flyOutSeconds = 3;
	public WeaponPickup weapons;
	public RoundManager roundManager;
	
	
	void Start()
	{
		
	}
	
	/// <summary>
	/// Must run after the round has written its speedMultiplier, because it saves that value and
	/// then overrides it. For example, in normal round 2 it stores 2.2, sets speed to speedMulti (1
	/// by default), and three seconds later FlyOut restores 2.2.
	/// </summary>
	private void FlyIn() {
		defSpeedMulti = speedMultiplier;
		speedMultiplier = speedMulti;
		// FlyOut is scheduled by its name as a string, so renaming that method means updating this
		// literal too.
		Invoke("FlyOut", flyOutSeconds);
	}
	
	/// <summary>
	/// Forwards to the WeaponPickup reference; in the code here it is called only by normal-mode
	/// round 9.
	/// </summary>
	private void PowerBoost() {
		weapons.PowerBoost();
	}
	
	/// <summary>
	/// Undoes FlyIn by restoring the speed saved in defSpeedMulti.
	/// </summary>
	private void FlyOut() {
		speedMultiplier = defSpeedMulti;
	}
	
    void Update()
    {
		// Syncing first lets a round change and its spawn request be handled in the same frame.
		if(roundNumber != roundManager.roundNumber){
			roundNumber = roundManager.roundNumber;
		}
		// Normal-mode table. Entries for rounds 1 to 21 end with FlyIn, so the listed
		// speedMultiplier takes effect only after the fly-in period.
		if(!roundManager.easyMode) {
			if(roundNumber == 1 && spawn){
				// Round 1 gives 1 to 5 enemies on one lane, with no score or damage bonus.
				enemyToSpawn = Random.Range(1, 6);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 2 && spawn){
				enemyToSpawn = Random.Range(3, 8);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.2f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 3 && spawn){
				// Two-lane rounds (3, 6, 9, 11, 13, 15, 17, 19) switch the RoundManager to
				// doubleSpawnTime, and the following single-lane round switches it back to
				// defSpawnTime. The order matters, because each entry only sets the value and
				// never checks what it was.
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(4, 9);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 2.2f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 4 && spawn){
				// Restores the default spawn interval after the two-lane round 3.
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(8, 12);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.4f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 5 && spawn){
				// Rounds 2, 5 and 8 leave spawnTime alone, so they keep whatever the previous
				// round set; here that is the default restored by the round before.
				enemyToSpawn = Random.Range(11, 16);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.6f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 6 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(9, 14);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 2.2f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 7 && spawn){
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(13, 18);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.6f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 8 && spawn){
				enemyToSpawn = Random.Range(17, 20);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.8f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 9 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				// Round 9 is the only entry that grants the weapon boost, applied before its enemy
				// count is drawn.
				PowerBoost();
				enemyToSpawn = Random.Range(9, 16);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 2.4f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 10 && spawn){
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(13, 18);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.8f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 11 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(11, 18);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 2.8f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 12 && spawn){
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 2.8f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 13 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(13, 20);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 2.4f;
				damageMultiplier = 1;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 14 && spawn){
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(6, 12);
				bothLanes = false;
				scoreMultiplier = 2;
				speedMultiplier = 2.9f;
				damageMultiplier = 2;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 15 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(13, 20);
				bothLanes = true;
				// Score multipliers grow quickly in later two-lane rounds, from 4 here to 6, 10,
				// 20 and 25 in rounds 19 to 22.
				scoreMultiplier = 4;
				speedMultiplier = 2.5f;
				damageMultiplier = 2;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 16 && spawn){
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(11, 16);
				bothLanes = false;
				scoreMultiplier = 2;
				speedMultiplier = 3f;
				damageMultiplier = 2;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 17 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(9, 14);
				bothLanes = true;
				scoreMultiplier = 4;
				speedMultiplier = 2.5f;
				damageMultiplier = 2;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 18 && spawn){
				roundManager.spawnTime = roundManager.defSpawnTime;
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = false;
				scoreMultiplier = 2;
				speedMultiplier = 3.2f;
				damageMultiplier = 2;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 19 && spawn){
				roundManager.spawnTime = roundManager.doubleSpawnTime;
				enemyToSpawn = Random.Range(17, 20);
				bothLanes = true;
				scoreMultiplier = 6;
				speedMultiplier = 2.7f;
				damageMultiplier = 2;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 20 && spawn){
				// Rounds 20 to 22 do not touch spawnTime, so the doubleSpawnTime set by round 19
				// stays in effect for them.
				enemyToSpawn = Random.Range(11, 15);
				bothLanes = true;
				scoreMultiplier = 10;
				speedMultiplier = 3f;
				damageMultiplier = 3;
				spawn = false;
				FlyIn();
			}
			
			if(roundNumber == 21 && spawn){
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = true;
				scoreMultiplier = 20;
				speedMultiplier = 3.4f;
				damageMultiplier = 4;
				spawn = false;
				FlyIn();
			}
			
			// Round 22 does not call FlyIn, so its speed multiplier of 3.6 applies at once and no
			// FlyOut follows.
			if(roundNumber == 22 && spawn){
				enemyToSpawn = Random.Range(17, 20);
				bothLanes = true;
				scoreMultiplier = 25;
				speedMultiplier = 3.6f;
				damageMultiplier = 6;
				spawn = false;
			}
		}
		// Easy-mode table: the same round numbers, but no fly-in, no spawn-time changes and no
		// weapon boost. Speeds start at 1, and damage is reduced until round 13.
		if(roundManager.easyMode) {
			if(roundNumber == 1 && spawn){
				enemyToSpawn = Random.Range(1, 6);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1;
				// A damage multiplier of 0.5 halves damage; it stays at 0.5 until round 11 raises
				// it to 0.75, and it reaches 1 at round 14.
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 2 && spawn){
				enemyToSpawn = Random.Range(3, 8);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 3 && spawn){
				// Easy round 3 draws from a wider range than normal round 3: 1 to 7 enemies
				// instead of 4 to 8.
				enemyToSpawn = Random.Range(1, 8);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 1;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 4 && spawn){
				enemyToSpawn = Random.Range(5, 10);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 5 && spawn){
				enemyToSpawn = Random.Range(7, 12);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 6 && spawn){
				enemyToSpawn = Random.Range(5, 12);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 1.5f;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 7 && spawn){
				enemyToSpawn = Random.Range(9, 14);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1.5f;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 8 && spawn){
				enemyToSpawn = Random.Range(11, 16);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1.5f;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 9 && spawn){
				enemyToSpawn = Random.Range(9, 16);
				bothLanes = true;
				scoreMultiplier = 2;
				// Easy round 9 drops the speed back to 1 from the 1.5 of round 8.
				speedMultiplier = 1f;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 10 && spawn){
				enemyToSpawn = Random.Range(13, 18);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1.5f;
				damageMultiplier = 0.5f;
				spawn = false;
			}
			
			if(roundNumber == 11 && spawn){
				enemyToSpawn = Random.Range(11, 18);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 1.5f;
				damageMultiplier = 0.75f;
				spawn = false;
			}
			
			if(roundNumber == 12 && spawn){
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = false;
				scoreMultiplier = 1;
				speedMultiplier = 1.5f;
				damageMultiplier = 0.75f;
				spawn = false;
			}
			
			if(roundNumber == 13 && spawn){
				enemyToSpawn = Random.Range(13, 20);
				bothLanes = true;
				scoreMultiplier = 2;
				speedMultiplier = 2f;
				damageMultiplier = 0.75f;
				spawn = false;
			}
			
			if(roundNumber == 14 && spawn){
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = false;
				scoreMultiplier = 2;
				speedMultiplier = 2f;
				damageMultiplier = 1;
				spawn = false;
			}
			
			if(roundNumber == 15 && spawn){
				enemyToSpawn = Random.Range(13, 20);
				bothLanes = true;
				scoreMultiplier = 4;
				speedMultiplier = 2f;
				damageMultiplier = 1;
				spawn = false;
			}
			
			if(roundNumber == 16 && spawn){
				enemyToSpawn = Random.Range(13, 18);
				bothLanes = false;
				scoreMultiplier = 2;
				speedMultiplier = 2f;
				damageMultiplier = 1;
				spawn = false;
			}
			
			if(roundNumber == 17 && spawn){
				enemyToSpawn = Random.Range(11, 15);
				bothLanes = true;
				scoreMultiplier = 4;
				speedMultiplier = 2f;
				damageMultiplier = 1;
				spawn = false;
			}
			
			if(roundNumber == 18 && spawn){
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = false;
				scoreMultiplier = 2;
				speedMultiplier = 2f;
				damageMultiplier = 1;
				spawn = false;
			}
			
			if(roundNumber == 19 && spawn){
				enemyToSpawn = Random.Range(17, 20);
				bothLanes = true;
				scoreMultiplier = 6;
				speedMultiplier = 2f;
				damageMultiplier = 1;
				spawn = false;
			}
			
			if(roundNumber == 20 && spawn){
				// From round 20 easy mode keeps the normal table's enemy counts and score
				// multipliers, raising only speed and damage.
				enemyToSpawn = Random.Range(11, 15);
				bothLanes = true;
				scoreMultiplier = 10;
				speedMultiplier = 3f;
				damageMultiplier = 1.5f;
				spawn = false;
			}
			
			if(roundNumber == 21 && spawn){
				enemyToSpawn = Random.Range(15, 20);
				bothLanes = true;
				scoreMultiplier = 20;
				speedMultiplier = 3f;
				damageMultiplier = 2;
				spawn = false;
			}
			
			if(roundNumber == 22 && spawn){
				// Final entry: 17 to 19 enemies on both lanes, with score ×25, speed 4 and damage
				// 2.5. Any higher round number matches nothing.
				enemyToSpawn = Random.Range(17, 20);
				bothLanes = true;
				scoreMultiplier = 25;
				speedMultiplier = 4f;
				damageMultiplier = 2.5f;
				spawn = false;
			}
		}
    }
	
}
