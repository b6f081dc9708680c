/*
 * Runs a timed wave schedule for one level. Update checks Time.timeSinceLevelLoad against fixed
 * windows, announces each new round once, and keeps a delayed spawn queued while the round lasts.
 * A spawn picks a side at random, maps roundMan.enemyToSpawn to one of the prefab fields, and
 * instantiates it in one lane or both. Start uses a PlayerPrefs flag to decide whether the timed
 * tutorial prompts run. Update and ChooseRandomSpawnPoint share isInvoking so that at most one
 * spawn is queued, and unitDeath lets other code ask for a spawn.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RoundManager : MonoBehaviour {

    /// <summary>
    /// SpawnEnemy copies the position and rotation of these two points; when roundMan.bothLanes is
    /// set it uses both points instead of the random pick.
    /// </summary>
    public GameObject SpawnLeft; 						
    public GameObject SpawnRight;  						
    /// <summary>
    /// ChooseRandomEnemy indexes these slots by roundMan.enemyToSpawn, in field order: 1 to 5 are
    /// the L1 group, 6 to 10 L2, 11 to 14 L3, 15 to 17 L4, 18 to 21 L5, 22 to 27 the MiniBoss group
    /// and 28 to 31 the Boss group.
    /// </summary>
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
    private int randomEnemyNumber;     				    
    /// <summary>
    /// Keeps the last chosen prefab between spawns, so a number outside 1 to 31 spawns the previous
    /// choice, or the inspector value on the first spawn.
    /// </summary>
    public GameObject randomEnemy;   		    		
    private int randomNumber;			    			
    /// <summary>
    /// Overwritten on every spawn with either SpawnLeft or SpawnRight.
    /// </summary>
    public GameObject randomPoint;		    		    
    /// <summary>
    /// True while a ChooseRandomSpawnPoint call is queued: Update sets it when scheduling and
    /// ChooseRandomSpawnPoint clears it when it runs.
    /// </summary>
    private bool isInvoking;						    
    /// <summary>
    /// Marks the round last announced. Each time window compares it with its own value, so the
    /// announcement block runs only on the window's first frame. Hardcore windows store 12 to 21
    /// here while their banners read Round 1 to Round 10.
    /// </summary>
    public int roundNumber;								
    /// <summary>
    /// The scaled second after which easy-mode round 1 begins; Start sets it to 0 once the tutorial
    /// has been seen.
    /// </summary>
    public float tutorialLenght = 15;					
    public Text roundStart;								
    /// <summary>
    /// Delay in scaled seconds from queuing a spawn to ChooseRandomSpawnPoint running; at 1 this
    /// gives roughly one enemy per second during a round.
    /// </summary>
    public float spawnTime = 1f;						
    /// <summary>
    /// Delay before Unpause runs. Invoke counts scaled time, so a value of 1 at a time scale of 0.2
    /// lasts about 5 real seconds.
    /// </summary>
    public float unpauseTime = 1f;						
    public MothershipAI mothershipAI;					
    public ParticleSystem weapon1fx;					
    public ParticleSystem weapon1fx2;					
    public Text tutorial1;								
    public Text tutorial2;								
    public Image handArrow;								
    public Image hand;									
    public Text tutorial3;								
    /// <summary>
    /// Delays from Start to the second message, the third message and StartFirstRound; those
    /// messages then chain their own Invokes.
    /// </summary>
    public float tutorialtime1 = 4;						
    public float tutorialtime2 = 6.5f;					
    public float tutorialtime3 = 10;					
    public float tutorialtime4; 						
    public bool isTutorial = true;						
    /// <summary>
    /// Holds the inspector value of tutorialLenght, so the first-run branch of Start can restore
    /// it.
    /// </summary>
    private float startingTutLength;					
    public float doubleSpawnTime = 15;					
    public float defSpawnTime;							
    public float weapon1startdelay = 1;				    
    public AudioSource weapon1SFX;						
    public SoundFxManager soundfxman;					
    /// <summary>
    /// A one-frame request: Update clears it on the next frame and queues a spawn if none is
    /// pending.
    /// </summary>
    public bool unitDeath;								
    /// <summary>
    /// Selects which schedule Update runs. The hardcore one starts at level load without waiting
    /// for tutorialLenght, and its last window ends at 900 seconds.
    /// </summary>
    public bool hardCoreMode = true;				    
    public bool easyMode;								
    public RoundMan roundMan;						    

    private void WinGame ()  				//triggers win sequence
    {
    	// Sets the flag on the GameManager of the first object tagged GameController, so that
    	// object must exist and carry that component.
    	GameObject gameController = GameObject.FindWithTag ("GameController");
    	gameController.GetComponent <GameManager>().mothershipWin = true;
   	}

    void Start ()
    {
    	defSpawnTime = spawnTime;																				//spawn time variable breakdown tutorial and game round handling
		startingTutLength = tutorialLenght;																		//spawn time variable breakdown tutorial and game round handling
		// PlayerPrefs.GetInt returns 0 for a missing key. A first launch therefore takes the else
		// branch, and later launches, with the key set to 1 below, skip the prompts and call
		// StartFirstRound at once.
		if (PlayerPrefs.GetInt ("Tutorial") == 1)
		{
			tutorialLenght = 0;
			StartFirstRound ();
			// On the skip-tutorial path the weapon sound is switched on only when
			// soundfxman.autoFire is set, weapon1startdelay seconds after Start.
			if (soundfxman.autoFire) {
				Invoke("StartWeaponSound",weapon1startdelay);
			}
		}
		else 
		{
			tutorialLenght = startingTutLength;
			PlayerPrefs.SetInt ("Tutorial", 1);																	// sets tutorial to 1 for tutorial after the first time
			// Traced with the defaults 4, 6.5 and 10: SecondMessage runs at 4 s and hides its text
			// at 9 s. ThirdMessage runs at 6.5 s, hides its text at 11.5 s and calls FourthMessage
			// at 13.5 s, which hides its text at 18.5 s. StartFirstRound runs at 10 s.
			Invoke ("SecondMessage", tutorialtime1);
			Invoke ("ThirdMessage", tutorialtime2);
			Invoke ("StartFirstRound", tutorialtime3);
		}

		// Invoke always defers, so this runs before any of the calls scheduled above; the sound
		// source stays off until StartWeaponSound turns it on.
		weapon1SFX.enabled = false;																				//fx disabled
    }

    void Unpause ()																								// unpauses the game 
    {
        // In easy-mode round 1 the time scale was never lowered, so there this call only hides the
        // banner.
        Time.timeScale = 1;																						// sets game back to full speed

        roundStart.enabled = false;																				// turns off UI Panel Prompting to start the new round
    }

    /// <summary>
    /// Only hides the banner; round timing comes from the time windows in Update, not from this
    /// call.
    /// </summary>
    void StartFirstRound ()																						// starts the first round
    {
    	roundStart.enabled = false;																				// turns off UI Panel Prompting to start the new round
    }

    void StartWeaponSound()																						// starts the weapon sounds
    {
    	weapon1SFX.enabled = true;																				
    }

    void SecondMessage()																						// prompts user to move with the joystick
    {
    	// Sets only the text. KillTut1 later disables the Text component instead of clearing its
    	// string.
    	tutorial1.text = "Move With the Joystic";																// turns on tutorial message to move around
    	Invoke ("KillTut1", 5f);																				// waits another 5 seconds
    }

    void ThirdMessage()																							// prompts user to swipe to change lanes
    {
    	tutorial2.text = "Swipe to Switch Lanes";																// turns on tutorial message for changing lanes and swiping
    	hand.enabled = true;																					// enables hand on mobile
		handArrow.enabled = true;																				// enables arrows symbolizing directino
    	// Needs an Animator on the hand object with a bool parameter named Swipe; FourthMessage
    	// sets it back to false.
    	hand.GetComponent<Animator> ().SetBool ("Swipe", true);													// turns on animator to swipe
    	// Both delays count from this call, so the swipe prompt disappears 2 seconds before the
    	// tap prompt appears.
    	Invoke ("FourthMessage", 7f);																			// starts next tutorial message 7 seconds later
    	Invoke ("KillTut2", 5f);																				// kills tutorial message after 5 seconds
    }

    void FourthMessage()																						// prompts user to tap the screen to shoot
    {
    	// With autoFire on, this path starts the weapon sound together with the tap prompt instead
    	// of after weapon1startdelay.
    	if (soundfxman.autoFire) {																				// turns on weapon sounds
    		StartWeaponSound();																					
    	}
    	hand.enabled = false;																					// disabled hand shape
		handArrow.enabled = false;																				// disables arrows symbolizing direction
    	hand.GetComponent<Animator> ().SetBool ("Swipe", false);												// turns off animation for swiping
    	tutorial3.text = "Tap to Shoot!";																		// turns on text for shooting
    	Invoke ("KillTut3", 5f);																				// kills tutorial message after 5 seconds
    }

    void KillTut1()																								// kills the first tutorial message
    {
    	tutorial1.enabled = false;
    }
    void KillTut2()																								// kills the second tutorial message
    {
    	tutorial2.enabled = false;
    }
    void KillTut3()																								// kills the third tutorial message
    {
    	tutorial3.enabled = false;
    }

    void Update () 
    {    
    	if (unitDeath)																							// run round handling normally pauses but alwasy runs when an enemy dies
    	{
    		// This request is honoured in both modes and at any time, including before round 1 and
    		// after the last window, but only when no spawn is already queued. The flag is cleared
    		// either way, so a death while a spawn is pending adds none.
    		if (!isInvoking)
    		{
    			Invoke("ChooseRandomSpawnPoint", spawnTime);
    			isInvoking = true;
    		}
    		unitDeath = false;
    	}
    	
		if (!hardCoreMode)																						//start of easy mode round handling
		{
	    	// Windows are 90 scaled seconds long up to 900 and 100 seconds long after that,
	    	// exclusive at the lower bound and inclusive at the upper one, so at exactly 90.0
	    	// round 1 is still active. Round 1 starts after tutorialLenght: 15 by default on a
	    	// first run, otherwise 0, so a returning player enters it on the first frame.
	    	if (Time.timeSinceLevelLoad > tutorialLenght && Time.timeSinceLevelLoad <= 90)						// a bunch of if statements dependent on the time since the level has been loaded
	    	{																									// this means that the round will be active depending on this condition
	    		if(roundNumber != 1) 																			// announces the round once when it begins
	    		{																								// each if statement does the same thing but for different rounds
		    		roundNumber = 1;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 1";
		    		// Round 1 leaves the time scale at 1, so here Unpause only hides the banner
		    		// after unpauseTime.
		    		Invoke ("Unpause", unpauseTime);															// unpause is triggered and the game time is increased to full speed
		    	}
		    	else if(!isInvoking)																			// while the round is active enemies keep spawning
	    		{
	    			// The frame that announces a round queues no spawn; spawning resumes on the
	    			// next frame, once roundNumber already matches.
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 90 && Time.timeSinceLevelLoad <= 180)							// this repeats from 90 seconds to 180 seconds since the level has been loaded
	    	{
	    		if(roundNumber != 2) 
	    		{   
		    		roundNumber = 2;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 2";
		    		// Time.timeSinceLevelLoad counts scaled time, so the slowdown also slows the
		    		// round clock: an unpauseTime of 1 at 0.2 adds about 4 real seconds to the
		    		// window.
		    		Time.timeScale = 0.2f;																		//notice that between rounds we have a slowdown effect to prompt the new round start
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 180 && Time.timeSinceLevelLoad <= 270)							// this repeats from 180 seconds to 270 seconds since the level has been loaded
	    	{
	    		if(roundNumber != 3) 
	    		{
		    		roundNumber = 3;
		    		roundStart.enabled = true;
		    		roundStart.text = "Double Round!";															// round 3 is a double round
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);															
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 270 && Time.timeSinceLevelLoad <= 360)
	    	{
	    		if(roundNumber != 4) 
	    		{
		    		roundNumber = 4;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 4";
		    		// SendMessage calls a method named ChangeScene on the components of the
		    		// mothershipAI object. In this schedule it fires on rounds 4, 7, 10, 13, 16
		    		// and 20.
		    		mothershipAI.SendMessage("ChangeScene");													//on round 4 the scene is changed slightly
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
			else if (Time.timeSinceLevelLoad > 360 && Time.timeSinceLevelLoad <= 450)
	    	{
	    		if(roundNumber != 5) 
	    		{
		    		roundNumber = 5;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 5";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 450 && Time.timeSinceLevelLoad <= 540)
	    	{
	    		if(roundNumber != 6) 
	    		{
		    		roundNumber = 6;
		    		roundStart.enabled = true;
		    		// Only the banner text differs here; this class changes no weapon state of its
		    		// own.
		    		roundStart.text = "Level 2 Weapons!" ;														// round 6 announces the first weapon level up
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 540 && Time.timeSinceLevelLoad <= 630)
	    	{
	    		if(roundNumber != 7) 
	    		{
		    		roundNumber = 7;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 7";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 630 && Time.timeSinceLevelLoad <= 720)
	    	{
	    		if(roundNumber != 8) 
	    		{
		    		roundNumber = 8;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 8";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 720 && Time.timeSinceLevelLoad <= 810)
	    	{
	    		if(roundNumber != 9) 
	    		{
		    		roundNumber = 9;
		    		roundStart.enabled = true;
		    		roundStart.text = "Plasma Upgrade!";														// round 9 announces the plasma upgrade
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 810 && Time.timeSinceLevelLoad <= 900)
	    	{
	    		if(roundNumber != 10) 
	    		{
		    		roundNumber = 10;
		    		roundStart.enabled = true;
		    		roundStart.text = "Level 3 Weapons!";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 900 && Time.timeSinceLevelLoad <= 1000)
	    	{
	    		if(roundNumber != 11) 
	    		{
		    		roundNumber = 11;
		    		roundStart.enabled = true;
		    		roundStart.text = "Double Round!";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1000 && Time.timeSinceLevelLoad <= 1100)
	    	{
	    		if(roundNumber != 12) 
	    		{
		    		roundNumber = 12;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 12";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1100 && Time.timeSinceLevelLoad <= 1200)
	    	{
	    		if(roundNumber != 13) 
	    		{
		    		roundNumber = 13;
		    		roundStart.enabled = true;
		    		roundStart.text = "Double Round!";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1200 && Time.timeSinceLevelLoad <= 1300)
	    	{
	    		if(roundNumber != 14) 
	    		{
		    		roundNumber = 14;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 14";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1300 && Time.timeSinceLevelLoad <= 1400)
	    	{
	    		if(roundNumber != 15) 
	    		{
		    		roundNumber = 15;
		    		roundStart.enabled = true;
		    		roundStart.text = "Double Round!";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1400 && Time.timeSinceLevelLoad <= 1500)
	    	{
	    		if(roundNumber != 16) 
	    		{
		    		roundNumber = 16;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 16";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1500 && Time.timeSinceLevelLoad <= 1600)
	    	{
	    		if(roundNumber != 17) 
	    		{
		    		roundNumber = 17;
		    		roundStart.enabled = true;
		    		roundStart.text = "Double Round!";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1600 && Time.timeSinceLevelLoad <= 1700)
	    	{
	    		if(roundNumber != 18) 
	    		{
		    		roundNumber = 18;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 18";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1700 && Time.timeSinceLevelLoad <= 1800)
	    	{
	    		if(roundNumber != 19) 
	    		{
		    		roundNumber = 19;
		    		roundStart.enabled = true;
		    		roundStart.text = "Bonus Round 1";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1800 && Time.timeSinceLevelLoad <= 1900)
	    	{
	    		if(roundNumber != 20) 
	    		{
		    		roundNumber = 20;
		    		roundStart.enabled = true;
		    		roundStart.text = "Bonus Round 2";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 1900 && Time.timeSinceLevelLoad <= 2000)
	    	{
	    		if(roundNumber != 21) 
	    		{
		    		roundNumber = 21;
		    		roundStart.enabled = true;
		    		roundStart.text = "Bonus Round 3";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 2000 && Time.timeSinceLevelLoad <= 2100)
	    	{
	    		if(roundNumber != 22) 
	    		{
		    		roundNumber = 22;
		    		roundStart.enabled = true;
		    		// Round 22 is the last easy-mode window, from 2000 to 2100 seconds; after it
		    		// no branch matches, and only unitDeath can still queue spawns.
		    		roundStart.text = "You're either a hacker or a genius...You have successfully defended the Mothership!";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);		
		    	}
		    	else if(!isInvoking)																			// after the last round triggers land on mothership win condition 
		    	{
		    		// Once the final round has been announced, the schedule queues no more enemies
		    		// and schedules WinGame after spawnTime instead.
		    		Invoke ("WinGame", spawnTime);

		    	}
	    	}
		}
		
		else if (hardCoreMode)																					// beginning of hardcore mode round handling 
		{
			// Hardcore round 1 covers 0 to 90 seconds with no tutorialLenght gap, so it is
			// announced on the first frame.
			if (Time.timeSinceLevelLoad <= 90)
			{
				if (roundNumber != 12)
				{
		    		roundNumber = 12;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 1";
		    		// The tutorial prompts are scheduled here with the same delays as on a first run.
		    		Invoke ("SecondMessage", tutorialtime1);
		    		Invoke ("ThirdMessage", tutorialtime2);
		    		// On this path StartFirstRound, at tutorialtime3 (10 by default), is what
		    		// hides the Round 1 banner, because no Unpause is scheduled.
		    		Invoke ("StartFirstRound", tutorialtime3);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 90 && Time.timeSinceLevelLoad <= 180)
	    	{
	    		if(roundNumber != 13) 
	    		{
		    		roundNumber = 13;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 2";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 180 && Time.timeSinceLevelLoad <= 270)
	    	{
	    		if(roundNumber != 14) 
	    		{
		    		roundNumber = 14;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 3";
		    		// In this schedule ChangeScene fires at the rounds displayed as 3, 7, 9 and
		    		// 10.
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 270 && Time.timeSinceLevelLoad <= 360)
	    	{
	    		if(roundNumber != 15) 
	    		{
		    		roundNumber = 15;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 4";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
			else if (Time.timeSinceLevelLoad > 360 && Time.timeSinceLevelLoad <= 450)
	    	{
	    		if(roundNumber != 16) 
	    		{
		    		roundNumber = 16;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 5";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 450 && Time.timeSinceLevelLoad <= 540)
	    	{
	    		if(roundNumber != 17) 
	    		{
		    		roundNumber = 17;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 6";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 540 && Time.timeSinceLevelLoad <= 630)
	    	{
	    		if(roundNumber != 18) 
	    		{
		    		roundNumber = 18;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 7";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 630 && Time.timeSinceLevelLoad <= 720)
	    	{
	    		if(roundNumber != 19) 
	    		{
		    		roundNumber = 19;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 8";
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 720 && Time.timeSinceLevelLoad <= 810)
	    	{
	    		if(roundNumber != 20) 
	    		{
		    		roundNumber = 20;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 9";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
	    	else if (Time.timeSinceLevelLoad > 810 && Time.timeSinceLevelLoad <= 900)
	    	{
	    		// Past 900 seconds no hardcore window matches, so nothing more is announced or
	    		// scheduled here; only unitDeath can still queue spawns.
	    		if(roundNumber != 21) 
	    		{
		    		roundNumber = 21;
		    		roundStart.enabled = true;
		    		roundStart.text = "Round 10";
		    		mothershipAI.SendMessage("ChangeScene");
		    		Time.timeScale = 0.2f;
		    		Invoke ("Unpause", unpauseTime);
		    	}
		    	else if(!isInvoking)
	    		{
	    			Invoke("ChooseRandomSpawnPoint", spawnTime);
	    			isInvoking = true;
	    		}
	    	}
		}
	}
		
    void ChooseRandomSpawnPoint()																 			// once invoked via round handling this funtion randomly selects the spawn locations based on the row of enemies to spawn
    {
    	// Raised on every spawn before ChooseRandomEnemy reads roundMan.enemyToSpawn.
    	roundMan.spawn = true;
    	// Cleared first so that Update can queue the next spawn on its next frame, which paces
    	// spawns at roughly one per spawnTime during a round.
    	isInvoking = false;
    	// The integer overload of Random.Range excludes its upper bound, so this yields 1 or 2
    	// with even odds: 1 picks SpawnRight and 2 picks SpawnLeft.
    	randomNumber = Random.Range (1, 3);
    	
    	if (randomNumber == 1) {
    		randomPoint = SpawnRight;
    	} else if (randomNumber == 2) {
    		randomPoint = SpawnLeft;
    	} else {																									// falls back to the right spawn point
    		randomPoint = SpawnRight;
    	}
    	ChooseRandomEnemy ();
    }

    void ChooseRandomEnemy()																							// randomly selects the enemy to spawn based on enemies left to spawn from round man script
    {
    	// Example: enemyToSpawn 16 selects L4_Prefab2, since 15 to 17 are the L4 group. Zero, a
    	// negative number or anything above 31 matches no branch, and randomEnemy keeps its
    	// previous value.
    	randomEnemyNumber = roundMan.enemyToSpawn;
    	if (randomEnemyNumber == 1) {
			randomEnemy = L1_Prefab1;
		} else if (randomEnemyNumber == 2) {
			randomEnemy = L1_Prefab2;
		} else if (randomEnemyNumber == 3) {
			randomEnemy = L1_Prefab3;
		} else if (randomEnemyNumber == 4) {
			randomEnemy = L1_Prefab4;
		} else if (randomEnemyNumber == 5) {
			randomEnemy = L1_Prefab5;

		} else if (randomEnemyNumber == 6) {
			randomEnemy = L2_Prefab1;
		} else if (randomEnemyNumber == 7) {
			randomEnemy = L2_Prefab2;
		} else if (randomEnemyNumber == 8) {
			randomEnemy = L2_Prefab3;
		} else if (randomEnemyNumber == 9) {
			randomEnemy = L2_Prefab4;
		} else if (randomEnemyNumber == 10) {
			randomEnemy = L2_Prefab5;

		} else if (randomEnemyNumber == 11) {
			randomEnemy = L3_Prefab1;
		} else if (randomEnemyNumber == 12) {
			randomEnemy = L3_Prefab2;
		} else if (randomEnemyNumber == 13) {
			randomEnemy = L3_Prefab3;
		} else if (randomEnemyNumber == 14) {
			randomEnemy = L3_Prefab4;
		}

		else if (randomEnemyNumber == 15) {
			randomEnemy = L4_Prefab1;
		} else if (randomEnemyNumber == 16) {						
			randomEnemy = L4_Prefab2;
		} else if (randomEnemyNumber == 17) {
			randomEnemy = L4_Prefab3;
		} 

		else if (randomEnemyNumber == 18) {
			randomEnemy = L5_Prefab1;
		} else if (randomEnemyNumber == 19) {
			randomEnemy = L5_Prefab2;
		} else if (randomEnemyNumber == 20) {
			randomEnemy = L5_Prefab3;
		} else if (randomEnemyNumber == 21) {
			randomEnemy = L5_Prefab4;
		}

		else if (randomEnemyNumber == 22) {
			randomEnemy = MiniBoss_Prefab1;
		} else if (randomEnemyNumber == 23) {
			randomEnemy = MiniBoss_Prefab2;
		} else if (randomEnemyNumber == 24) {
			randomEnemy = MiniBoss_Prefab3;
		} else if (randomEnemyNumber == 25) {
			randomEnemy = MiniBoss_Prefab4;
		} else if (randomEnemyNumber == 26) {
			randomEnemy = MiniBoss_Prefab5;
		} else if (randomEnemyNumber == 27) {
			randomEnemy = MiniBoss_Prefab6;
		}

		else if (randomEnemyNumber == 28) {
			randomEnemy = Boss_Prefab1;
		} else if (randomEnemyNumber == 29) {
			randomEnemy = Boss_Prefab2;
		} else if (randomEnemyNumber == 30) {
			randomEnemy = Boss_Prefab3;
		} else if (randomEnemyNumber == 31) {
			randomEnemy = Boss_Prefab4;
		}

    	// Invoke with zero delay still defers SpawnEnemy until after this call, so it reads
    	// randomEnemy and randomPoint later. The next ChooseRandomSpawnPoint is at least spawnTime
    	// away, which leaves both unchanged in between.
    	Invoke ("SpawnEnemy", 0);
    }

    void SpawnEnemy()
    {
    	// bothLanes is read when the spawn happens, not when the enemy was chosen. When it is set,
    	// one copy of the prefab appears at each spawn point and randomPoint is ignored.
    	if (!roundMan.bothLanes) 
    	{
    		// The copy takes the chosen point's position and rotation and is created without a
    		// parent.
    		Instantiate (randomEnemy, randomPoint.gameObject.transform.position, randomPoint.gameObject.transform.rotation);
    	} else 
    	{
    		Instantiate (randomEnemy, SpawnLeft.gameObject.transform.position, SpawnLeft.gameObject.transform.rotation);
    		Instantiate (randomEnemy, SpawnRight.gameObject.transform.position, SpawnRight.gameObject.transform.rotation);
    	}
    }
}
