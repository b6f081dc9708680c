/*
 * Shows the stored score, stores it as the new high score when it is at least the old one, then
 * shows the high score; keys never set read as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderBoard : MonoBehaviour {
    public Text score;
    public Text highScore;

    // Use this for initialization
    void Start () {
        score.text = PlayerPrefs.GetInt("score").ToString();
        if (PlayerPrefs.GetInt("highScore") <= PlayerPrefs.GetInt("score")) {
            PlayerPrefs.SetInt("highScore", PlayerPrefs.GetInt("score"));
        }
        highScore.text = PlayerPrefs.GetInt("highScore").ToString();

    }

    // Update is called once per frame
    void Update () {
	
	}
}
