/*
 * Shows one of two toggle objects based on the stored "Tutorial" preference, and lets buttons
 * change that preference. A value of 1 means the tutorial is off: turnOff stores 1 and turnOn
 * stores 0. A missing key reads as 0, so the toggle shows as on.
 */
using UnityEngine;

public class TutorialSwitch : MonoBehaviour
{
    public GameObject tutorialSwitchOn;
    public GameObject tutorialSwitchOff;

    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("Tutorial") == 1)
        {
            tutorialSwitchOff.SetActive(true);
            tutorialSwitchOn.SetActive(false);
        }

        else
        {
            tutorialSwitchOff.SetActive(false);
            tutorialSwitchOn.SetActive(true);
        }
    }

    public void turnOn()
    {
        tutorialSwitchOff.SetActive(false);
        tutorialSwitchOn.SetActive(true);
        PlayerPrefs.SetInt("Tutorial", 0);
    }

    public void turnOff()
    {
        tutorialSwitchOff.SetActive(true);
        tutorialSwitchOn.SetActive(false);
        PlayerPrefs.SetInt("Tutorial", 1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
