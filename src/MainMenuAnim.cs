/*
 * Switches a panel between the anchored position it had at Start and tempLoc. IsTrue restores the
 * start position, IsFalse moves it to tempLoc, and isTrue records which was last applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuAnim : MonoBehaviour {

    public Vector2 tempLoc;
    Vector2 thisLoc;
    public Image thisPanel;
    public bool isTrue = false;
    // Use this for initialization
    void Start () {
        thisLoc = thisPanel.rectTransform.anchoredPosition;
	}
    void IsTrue() {
        thisPanel.rectTransform.anchoredPosition = thisLoc;
        isTrue = true;
    }
    void IsFalse() {

        thisPanel.rectTransform.anchoredPosition = tempLoc;
        isTrue = false;
    }

}
