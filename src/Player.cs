/*
 * Runs the player's death and revive cycle from the health and mothership damage kept on
 * gameManger. When health reaches 0 or damage reaches its maximum, Update hides the active weapon
 * and the mesh, plays the explosion sound and particles, and marks movement dead. One second later
 * PlayerRevive restores the player and spends a life; if no lives remain, PlayerDestroy instead
 * saves the score and deactivates the player. isDeathPlaying stops Update during that second, so
 * each death is handled once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour {
    GameObject weapon;
    public GameObject parSystem;
    public bool isDeathPlaying = false;
    public GameObject playerFX;
    public GameManager gameManger;

    public PlayerMovement playerMovement;

    public Vector3 originalPlayerPosition;
    public Text livesText;
    public SoundFxManager soundFxManager;
    public ObjectPool objectPool;

    public GameObject weapon1;
    public GameObject weapon2;
    public GameObject weapon3;
    public GameObject weapon4;
    public GameObject playerObject;

    // Use this for initialization
    void Start()
    {
        livesText.text = gameManger.playerLives.ToString();

        originalPlayerPosition = playerObject.gameObject.transform.position;

    }

    /// <summary>
    /// Refills health to its starting value; Update schedules it ten seconds after health drops
    /// below 100.
    /// </summary>
    void ShieldRegen() {
        gameManger.playerHealth = gameManger.initPlayerHealth;
    }


    // Update is called once per frame
    void Update () {
        if (!isDeathPlaying) {
            if(gameManger.playerHealth < 100) {
                gameManger.shieldRegen = true;
                // Queued again on every frame that health stays below 100; CancelInvoke in the
                // else branch clears every queued call at once when health is back to 100.
                Invoke("ShieldRegen", 10);
            }
            else {
                gameManger.shieldRegen = false;
                CancelInvoke("ShieldRegen");
            }

            // Reaching the maximum mothership damage also kills the player, even with health left.
            if (gameManger.playerHealth <= 0 || gameManger.motherShipDamage >= gameManger.maxMotherShipDamage) {


                if(objectPool.weaponEnabled == 1) {
                    weapon1.SetActive(false);
                }
                if (objectPool.weaponEnabled == 2) {
                    weapon2.SetActive(false);
                }
                if (objectPool.weaponEnabled == 3) {
                    weapon3.SetActive(false);
                }
                if (objectPool.weaponEnabled == 4) {
                    weapon4.SetActive(false);
                }

                isDeathPlaying = true;
                soundFxManager.playerExplosion.Play();
                Instantiate(parSystem, this.gameObject.transform.position, this.gameObject.transform.rotation);
                this.gameObject.GetComponent<MeshRenderer>().enabled = false;
                playerMovement.isDead = true;

                weapon = GameObject.FindWithTag("weapon");

                // Lives are checked before PlayerRevive subtracts one: with 1 life left the player
                // revives with 0, and the next death ends the game.
                if (gameManger.playerLives <= 0) {
                    
                    gameManger.loadLevel = true;
                    
                    
                    Invoke("PlayerDestroy", 1f);
                }
                else {
                    Invoke("PlayerRevive", 1f);
                    
                }
            }
        }
	}
    void PlayerRevive() {

        if (objectPool.weaponEnabled == 1) {
            weapon1.SetActive(true);
        }
        if (objectPool.weaponEnabled == 2) {
            weapon2.SetActive(true);
        }
        if (objectPool.weaponEnabled == 3) {
            weapon3.SetActive(true);
        }
        if (objectPool.weaponEnabled == 4) {
            weapon4.SetActive(true);
        }


        // Returns playerObject to the position recorded at Start.
        playerObject.gameObject.transform.position = originalPlayerPosition;
        this.gameObject.GetComponent<MeshRenderer>().enabled = true;
        gameManger.playerHealth = gameManger.initPlayerHealth;
        gameManger.playerLives -= 1;
        livesText.text = gameManger.playerLives.ToString();
        isDeathPlaying = false;
        // Disabling Dissolve runs its OnDisable, which sets the Animator's isDead flag back to
        // false.
        this.gameObject.GetComponent<Dissolve>().enabled = false;
        playerMovement.isDead = false;
        

    }

    void PlayerDestroy() {
        PlayerPrefs.SetInt("score", gameManger.playerScore);
        this.gameObject.SetActive(false);
        weapon.gameObject.SetActive(false);
    }
}
