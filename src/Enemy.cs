/*
 * Controls one enemy from spawn to removal. Start sets its health, score and score text from
 * enemyLevel, and the enemy joins the object pool's target list three seconds later. It takes
 * damage from player contact, missiles, the wall and weapon particles, and the loss depends on the
 * round number from RoundMan and, for particles, on the pool's weaponEnabled value. Every lethal
 * path queues Death, which marks the enemy dead, lets it fall, may spawn a weapon drop and adds
 * score. Two seconds later Destroy moves its children and itself to the pool's position.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Enemy : MonoBehaviour {
	/* enemy is destroyed by projectiles.
	 * enemy will respawn randomly at spawn points.
	 * enemy knock back when destroyed.
	 * enemy gameobject is passed to target array.*/

	[SerializeField] public GameObject scoreGUI;
	private string scoreText;

	public ObjectPool objectPool;

	/// <summary>
	/// Static, so one value is shared across all enemies and is overwritten by each Death that
	/// picks a drop.
	/// </summary>
	public static GameObject randomEnemyDrop;

	private Vector3 tempTransform;

	private bool isDead;

	/// <summary>
	/// The default of 20 is kept, along with scoreValue 20, when enemyLevel is outside 1 to 7.
	/// </summary>
	private int enemyHealth = 20;
	/// <summary>
	/// This is the health after the level table is applied, and it is kept so player contact always
	/// costs the player a fifth of it.
	/// </summary>
	private int originalEnemyHealth;
	public int enemyLevel;
	private int scoreValue = 20;

	private SphereCollider sphereCollider;
	private SphereCollider particleCollider;

	public GameManager gameManager;
	public RoundMan roundMan;

	private string L1Score = "50";
	private string L2Score = "100";
	private string L3Score = "200";
	private string L4Score = "300";
	private string L5Score = "500!";
	private string L6Score = "1000!!";
	private string L7Score = "2500!!!";

	private bool isTagged;

	private SoundFxManager soundFxManager;

	void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(transform.position, 0.4f);
	}

	private void Start()
	{
		roundMan = GameObject.FindGameObjectWithTag("GameController").GetComponent<RoundMan>();

		Invoke("DelayedStart", 3f);

		gameManager = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManager>();

		if (gameObject.GetComponentInChildren<Dissolve>() != null)
		{
			gameObject.GetComponentInChildren<Dissolve>().enabled = false;
		}
		objectPool = GameObject.FindGameObjectWithTag("GameController").GetComponent<ObjectPool>();

		// A kinematic Rigidbody without gravity keeps the enemy on its scripted path until Death
		// flips both settings so it falls.
		gameObject.AddComponent<Rigidbody> ();
		gameObject.GetComponent<Rigidbody> ().useGravity = false;
		gameObject.GetComponent<Rigidbody> ().isKinematic = true;

		Transform[] children = gameObject.GetComponentsInChildren<Transform>();
		children[0].rotation = transform.rotation;

		sphereCollider = gameObject.GetComponent<SphereCollider> ();
		// A SphereCollider must already be on the object, since the added collider copies its
		// radius.
		particleCollider = gameObject.AddComponent <SphereCollider>();
		particleCollider.radius = sphereCollider.radius;

		soundFxManager = objectPool.soundFxManager;
		
		// Health doubles from level 1 to 4 (10, 20, 40, 80), then rises to 120, 180 and 240, and
		// scoreValue matches the number in the score text.
		if(enemyLevel == 1)
		{
			enemyHealth = 10;
			scoreValue = 50;
			scoreText = L1Score;
		}
		else if (enemyLevel == 2)
		{
			enemyHealth = 20;
			scoreValue = 100;
			scoreText = L2Score;
		}
		else if (enemyLevel == 3)
		{
			enemyHealth = 40;
			scoreValue = 200;
			scoreText = L3Score;
		}
		else if (enemyLevel == 4)
		{
			enemyHealth = 80;
			scoreValue = 300;
			scoreText = L4Score;
		}
		else if (enemyLevel == 5)
		{
			enemyHealth = 120;
			scoreValue = 500;
			scoreText = L5Score;
		}
		else if (enemyLevel == 6)
		{
			enemyHealth = 180;
			scoreValue = 1000;
			scoreText = L6Score;

		}
		else if (enemyLevel == 7)
		{
			enemyHealth = 240;
			scoreValue = 2500;
			scoreText = L7Score;

		}

		originalEnemyHealth = enemyHealth;

	}

	private void DelayedStart()
	{
		//enable and play particles after enemy has reached its destination.
		ParticleSystem[] particles = gameObject.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem particle in particles)
		{
			particle.Play();
		}

		//add enemy to the object pool
		objectPool.enemyTargetList.Add(gameObject, transform);

	}

	void OnTriggerEnter(Collider other)
	{
		if(transform.position.x >= -26 || transform.parent.position.x <= 27.5)
		{
			if (other.gameObject.tag == "Player")
			{
				// Contact costs the enemy 50 health and the player a fifth of the enemy's starting
				// health, using integer division. A level 3 enemy (40) costs the player 8 and
				// drops to -10, so it dies below. A level 5 enemy (120) costs 24 and survives at
				// 70.
				enemyHealth -= 50;
				gameManager.playerHealth -= originalEnemyHealth / 5;
			}
			else if (other.gameObject.tag == "Wall" && isDead == false)
			{
				// Remaining health, not starting health, is added to mothership damage, so a
				// wounded enemy that reaches the wall does less harm. An untouched level 3 enemy
				// adds 40.
				gameManager.motherShipDamage += enemyHealth;
				Invoke("Death", 0.0f);
				
			}
			else if (other.gameObject.tag == "Missile")
			{
				// A missile deals weapon-4 damage whatever weapon is selected, and the missile is
				// told to explode.
				Damage4();

				other.SendMessage("Explode");
			}

			if (enemyHealth <= 0 && isDead == false)
			{
				Invoke("Death", 0.0f);
			}
		}

		//tag enemy as targetable as soon it enters the targeting area
		if(other.gameObject.tag == "TargetArea" && gameObject.tag != "Dead")
		{
			// The Dead tag set in Death keeps a dying enemy from being re-tagged as a target.
			gameObject.tag = "Enemy";
		}
		
	}

	private void OnParticleCollision(GameObject other)
	{
		// Particle hits do damage only while health is above 20, and an enemy at 20 or less dies
		// on its next hit. For example, a level 4 enemy (80) in round 3 hit by weapon 1 goes to
		// 65, 50, 35 and 20, then dies on the fifth hit.
		if (enemyHealth > 20) {
			if (objectPool.weaponEnabled == 1) {
				Damage ();
			} else if (objectPool.weaponEnabled == 2) {
				Damage2 ();
			} else if (objectPool.weaponEnabled == 3) {
				Damage3 ();
			} else if (objectPool.weaponEnabled == 4) {
				Damage4 ();
			}
			if (enemyHealth <= 0) {
				Invoke("Death", 0.0f);
			}
		} else if (isDead == false) 
		{
			Invoke("Death", 0.0f);
		}
	}

    /// <summary>
    /// Weapon 1 takes 15 before round 6 and 25 from round 6 on.
    /// </summary>
    private void Damage()
	{
		soundFxManager.enemyHitSound1.Play();

		if(roundMan.roundNumber < 6)
		{
			enemyHealth -= 15;
		}
		else
		{
			enemyHealth -= 25;
		}
		Instantiate(FX_Manager.sparksFX, gameObject.transform.position, gameObject.transform.rotation);
	}

	/// <summary>
	/// Weapon 2 takes 25 before round 6, 35 in rounds 6 to 9 and 45 from round 10.
	/// </summary>
	private void Damage2()
	{
		soundFxManager.enemyHitSound2.Play();

		if (roundMan.roundNumber < 6)
		{
			enemyHealth -= 25;
		}
		else if (roundMan.roundNumber >= 6 && roundMan.roundNumber < 10)
		{
			enemyHealth -= 35;
		}
		else
		{
			enemyHealth -= 45;
		}
		Instantiate(FX_Manager.sparksFX, gameObject.transform.position, gameObject.transform.rotation);
	}

	/// <summary>
	/// Weapon 3 takes 40 before round 10 and 50 after, with no middle band.
	/// </summary>
	private void Damage3()
	{
		soundFxManager.enemyHitSound3.Play();

		if (roundMan.roundNumber < 10)
		{
			enemyHealth -= 40;
		}
		else
		{
			enemyHealth -= 50;
		}
		Instantiate(FX_Manager.sparksFX, gameObject.transform.position, gameObject.transform.rotation);
	}

	/// <summary>
	/// Weapon 4 takes 60, 70 or 80 in the same round bands as Damage2, and it shows the explosion
	/// effect instead of sparks.
	/// </summary>
	private void Damage4()
	{
		soundFxManager.enemyHitSound4.Play();

		if (roundMan.roundNumber < 6)
		{
			enemyHealth -= 60;
		}
		else if (roundMan.roundNumber >= 6 && roundMan.roundNumber < 10)
		{
			enemyHealth -= 70;
		}
		else
		{
			enemyHealth -= 80;
		}
		Instantiate(FX_Manager.explosionFX, gameObject.transform.position, gameObject.transform.rotation);
	}

	private void Death()
	{
		// isDead is set first, so a second Death queued in the same frame does nothing.
		if (isDead == true)
		{
			return;
		}
		isDead = true;

		ParticleSystem[] particles = gameObject.GetComponentsInChildren<ParticleSystem> ();

		if (isTagged == false)
		{
			gameObject.tag = "Dead";
			isTagged = true;
		}


		// The enemy is removed at once so targeting stops picking it while it falls.
		objectPool.enemyTargetList.Remove (gameObject);
		// An enemy killed within its first three seconds must not join the list afterwards.
		CancelInvoke("DelayedStart");

		//disable animations
		gameObject.GetComponent<Animator> ().enabled = false;

		//disable enemy hitpatch
		gameObject.GetComponent<Collider> ().enabled = false;

		if (gameObject.GetComponentInChildren<Dissolve>() != null)
		{
			gameObject.GetComponentInChildren<Dissolve>().enabled = true;
		}

		//enable gravity on dead enemy
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		// The corpse now falls under physics until Destroy runs two seconds later.
		gameObject.GetComponent<Rigidbody>().isKinematic = false;

		foreach (ParticleSystem particle in particles)
		{
			particle.Stop ();
		}

		int randomNumber;

		// Four of the eight rolls (1, 2, 3, 8) try drop 1 first, rolls 4 and 5 try drop 2 first,
		// and rolls 6 and 7 try drop 3 first. Each branch falls back to the next weapon that is
		// not slotted, so while any weapon is missing a drop is always chosen.
		randomNumber = Random.Range (1, 9);

		// randomEnemyDrop is static, so it is shared by all enemies; when every weapon is slotted it
		// is cleared, so no stale drop is spawned.
		if (objectPool.isWeapon2Slotted && objectPool.isWeapon3Slotted && objectPool.isWeapon4Slotted)
		{
			//no weapon drops if player has all weapons.
			randomEnemyDrop = null;
		}
		else if (randomNumber == 1)
		{
			if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
			else if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
				
		}
		else if (randomNumber == 2) 
		{
			if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
			else if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
		}
		else if (randomNumber == 3)
		{
			if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
			else if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
		}
		else if (randomNumber == 4)
		{
			if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
			else if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
		}
		else if (randomNumber == 5) 
		{
			if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
			else if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
		}
		else if (randomNumber == 6) 
		{
			if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
			else if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
			else if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
		}
		else if (randomNumber == 7) 
		{
			if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
			else if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
			else if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
		}
		else if (randomNumber == 8) 
		{
			if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
			else if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
		}
		else if (randomNumber == 9) 
		{
			if (objectPool.isWeapon3Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop2;
			}
			else if (objectPool.isWeapon4Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop3;
			}
			else if (objectPool.isWeapon2Slotted != true)
			{
				randomEnemyDrop = gameManager.enemyStaticDrop1;
			}
		}

		//spawn in powerup.
		if(enemyLevel >= 5 && randomEnemyDrop != null)
		{
			Instantiate(randomEnemyDrop, gameObject.transform.position, gameObject.transform.rotation);
		}

		//play particle death sound and instantiate explosion particle
		if (enemyLevel != 7) 
		{
			soundFxManager.smallExplosion.Play();
			Instantiate (FX_Manager.explosionFX, gameObject.transform.position, gameObject.transform.rotation);
		} 
		else 
		{
			soundFxManager.bigExplosion.Play();
			Instantiate (FX_Manager.bossExplosionFX, gameObject.transform.position, gameObject.transform.rotation);

		}
		//scoring system
		gameManager.playerScore += scoreValue;

		// The text is set on the scoreGUI asset before it is copied, so the clone shows this kill's
		// score.
		scoreGUI.GetComponent<TextMesh>().text = scoreText;
		// The asset is activated so the copy starts active.
		scoreGUI.SetActive(true);
		Instantiate(scoreGUI, gameObject.transform.position, gameObject.transform.rotation);

		// The private Destroy below is called by name after two seconds, giving the corpse time to
		// fall and dissolve.
		Invoke("Destroy", 2f);
	}

	/// <summary>
	/// The enemy's parts go back to the pool's position instead of being destroyed. Each child not
	/// tagged ParticleTrails has its Dissolve turned off, is moved to the pool, is unparented and
	/// has its velocity zeroed, and then the emptied enemy is moved there too.
	/// </summary>
	private void Destroy()
    {
		//this detachs children from the enemy gameobject and put them back into their original positions.
		// The children are copied first, as unparenting one shifts the rest of the live list.
		foreach (Transform child in this.transform.Cast<Transform>().ToArray())
		{
			// Particle trail children stay attached and travel with the enemy to the pool.
			if (child.gameObject.tag != "ParticleTrails")
			{
				Dissolve dissolve;

				if (child.gameObject.GetComponentInChildren<Dissolve>() != null)
				{

					dissolve = child.gameObject.GetComponentInChildren<Dissolve>();
					dissolve.enabled = false;
				}

				child.gameObject.transform.position = objectPool.gameObject.transform.position;
				child.transform.parent = null;

				if (child.gameObject.GetComponent<Rigidbody>() != null)
				{
					child.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
				}
			}
				
		}
		gameObject.transform.position = objectPool.transform.position;

	}

}
