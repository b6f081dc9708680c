/*
 * Holds the shared game state that enemies and drops read and change: score, player health and
 * lives, mothership damage, drop prefabs and timers. Each frame Update hides life icons as lives
 * fall and shows the score and the mothership slider. Once mothership damage reaches its maximum,
 * or mothershipWin is set, it stores the score in PlayerPrefs and returns to the main menu through
 * PauseButton.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
	//THIS INCLUDES GAME SCORE AND HEALTH AND GAME STATES
	public Text motherShipDamageText;

	public int playerScore;
	public bool loadLevel = false;
	public float timer;

	public int motherShipDamage;

	public int initPlayerScore;
	public float initTimer;

	public Slider healthSlider;
	public Image sliderFill;

	public Slider damageSlider;
	public Image damgeFill;

	public Color lerpedColor = Color.blue;
	public Color damageColor = Color.green;
	public float colorChangeSpeed = 1;


	public Text scoreText;

	public GameObject enemyDrop1;
	public GameObject enemyDrop2;
	public GameObject enemyDrop3;



	public bool shieldRegen;


	public GameObject enemyHealthDrop;
	public int lastRandomDropNumber;

	public GameObject enemyStaticDrop1;
	public GameObject enemyStaticDrop2;
	public GameObject enemyStaticDrop3;
	public GameObject enemyStaticDrop4;


	public bool isWeaponTime = true;
	public float weaponTime = 30;
	public float healthTime = 60;
	public bool isHealthTime;

	public bool isPlayerDead;

	public int playerLives = 3;
	public int playerHealth = 200;
	public int maxMotherShipDamage = 400;
	public int initPlayerHealth = 200;
	public int health;

	public Text shieldText;

	public bool playerLives1;
	public bool playerLives2;
	public bool playerLives3;

	public Image playerLives1Image;
	public Image playerLives2Image;
	public Image playerLives3Image;

	//mothership slider
	public Slider motherShipDamageSlider;
	public int mothershipSliderDamageConversion;

	public int nextSceneNumber = 2;

	public PauseButton pauseButton;

	public bool mothershipWin;

	// Use this for initialization
	void Start ()
	{
		mothershipSliderDamageConversion = maxMotherShipDamage - motherShipDamage;

		playerScore = initPlayerScore;

		playerHealth = initPlayerHealth;

		timer = initTimer;

		// Enemies read the drop prefabs through these fields when choosing a drop.
		enemyStaticDrop1 = enemyDrop1;
		enemyStaticDrop2 = enemyDrop2;
		enemyStaticDrop3 = enemyDrop3;
		enemyStaticDrop4 = enemyHealthDrop;

		// isHealthTime is set once, 30 seconds after Start.
		Invoke("healthTimer", 30f);

	}

	/// <summary>
	/// Every scene load resets health to initPlayerHealth and the timer to 0, but the score resets
	/// only on scene 0.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		if (level ==0) {
			playerScore = 0;
			
		}
		playerHealth = initPlayerHealth;
		loadLevel = false;
		timer = 0.0f;
	}

	// Update is called once per frame
	void Update () 
	{
		// Each icon is hidden once, when lives equal 2, 1 and 0 in turn, and the matching bool
		// stops it from being handled again.
		if (playerLives3 != true)
		{
			if (playerLives == 2)
			{
				playerLives3Image.enabled = false;
				playerLives3 = true;
			}
		}

		if (playerLives2 != true)
		{
			if (playerLives == 1)
			{
				playerLives2Image.enabled = false;
				playerLives2 = true;
			}
		}

		if (playerLives1 != true)
		{
			if (playerLives == 0)
			{
				playerLives1Image.enabled = false;
				playerLives1 = true;
			}
		}
		
		scoreText.text = playerScore.ToString();
		
		// The slider shows remaining mothership health. With the default maximum of 400 and 150
		// damage, it reads 250.
		mothershipSliderDamageConversion = maxMotherShipDamage - motherShipDamage;
		motherShipDamageSlider.value = mothershipSliderDamageConversion;

		if (motherShipDamage >= maxMotherShipDamage)
		{
			// The score is saved under the key score before the menu is loaded.
			PlayerPrefs.SetInt("score", playerScore);
			Debug.Log(PlayerPrefs.GetInt("score").ToString());
			loadLevel = true;
		}

		if (mothershipWin)
		{
			PlayerPrefs.SetInt("score", playerScore);
			Debug.Log(PlayerPrefs.GetInt("score").ToString());
			loadLevel = true;
			// mothershipWin is cleared here so a win triggers the save and menu load only once.
			mothershipWin = false;
		}

		if (loadLevel)
		{
			pauseButton.MainMenu();
			
			loadLevel = false;
		}
	}

	void healthTimer()
	{
		isHealthTime = true;
	}

	void LoadLevel()
	{
		SceneManager.LoadScene(nextSceneNumber);
	}

}
