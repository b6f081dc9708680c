/*
 * Toggles pause from the Escape key or a button, freezing time and showing the quit and music
 * buttons; it also quits the application or returns to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseButton : MonoBehaviour {
    public bool pause = false; 
    public GameObject quitButton;
    public GameObject musicButton;

    // Use this for initialization
    void Start () {
	
	}

    public void Quit() {
        Application.Quit();
    }
    public void MainMenu() {
        // Restores normal time first, because timeScale carries over into the loaded scene and the
        // menu would stay frozen.
        Time.timeScale = 1;
        PlayerPrefs.SetInt("score", GameObject.FindWithTag("GameController").GetComponent<GameManager>().playerScore);
        // Saves the score for LeaderBoard and flags Options, whose Update opens the high-score
        // panel once scene 0 is active.
        GameObject.Find("Options").GetComponent<Options>().isHighScore = true;
        SceneManager.LoadScene(0);
    }
    public void Pause() {
        pause = !pause;

        if (pause == true) {
            Time.timeScale = 0;
            quitButton.SetActive(true);
            musicButton.SetActive(true);

        }
        else {
            Time.timeScale = 1;
            quitButton.SetActive(false);
            musicButton.SetActive(false);
        }

    }
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Pause();
        }
	}
}
