/*
 * Runs the tutorial's timed hint texts, resets tutorial enemies that reach this trigger, and
 * finishes the tutorial. Start schedules four hints by name with Invoke. Each hint writes its
 * string to a Text and passes that Text to ClearTutText, which blanks it clearTextTime seconds
 * later. TutorialComplete, called by Tutorial, stores the "Tutorial" preference as 1 and loads
 * nextLevelName after nextLevelTime seconds. colliderLock blocks further trigger handling until
 * ClearText runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutFail : MonoBehaviour
{
    public Tutorial tutorial;
    public GameObject enemyMain;
    public GameObject enemyBack;
    public Transform enemyMainStart;
    public Transform enemyBackStart;
    public Text tutorialText;
    public Text tutorialText2;
    public string tutorialMain;
    public string tutorialBack;
    public Text tapToShoot;
    public string tapToShootString;
    public Text swipeToSwitchText;
    public string swipeToSwitchString;
    public Animator handAnim;
    public Image hand;
    public Image arrow;
    public Text controlStickText;
    public string controlStickString;
    public Text weaponWheelText;
    public string weaponWheelString;
    public Text pauseButtonText;
    public string pauseButtonString;
    public Text autoFireText;
    public string autoFireString;
    public Text motherShipDamageText;
    public string motherShipDamageString;

    //Used as placeholders for text being placed onscreen
    public Text tutText;
    public Text tutText2;
    public string tutorialFinish = "Tutorial Complete!";
    public string info = "Failure texts below";
    /// <summary>
    /// Set when an enemy contact is handled and cleared by ClearText or ClearText2. While it is
    /// true, enemy contacts are ignored and the enemy is not reset.
    /// </summary>
    public bool colliderLock = false;

    //Timers for texts. TUTORIAL TEXT TIMERS
    public float controlStickTime = 2.0f;
    public float shootTextTime = 6.0f;
    public float weaponWheelTextTime = 9.0f;
    public float autoFireTextTime = 11.0f;
    public float pauseButtonTextTime = 14.0f;
    public float motherShipDamageTextTime = 16.0f;
    public float swipeTime = 19.0f;
    public float nextLevelTime = 4.0f;

    //Next thing to load
    public string nextLevelName = "Mothership_Scene_1";

    //Timer for how much you have to swipe
    public float disableSwipe = 5.0f;

    //Timer for how long each text stays on screen
    public float clearTextTime = 3.0f;






    // Start is called before the first frame update
    void Start()
    {
        // Invoke finds methods by their name string, so renaming any of these methods quietly
        // stops its hint. With the defaults, the hints fire 2, 6, 16 and 19 seconds after Start.
        Invoke("ControlStick", controlStickTime);
        Invoke("ShootText", shootTextTime);
        Invoke("MotherShipDamageText", motherShipDamageTextTime);
        Invoke("SwipeToSwitchText", swipeTime);
    }

    public void NextLevel()
    {
        SceneManager.LoadScene(nextLevelName);
    }

    public void TutorialComplete()
    {
        tutorialText.text = tutorialFinish;
        // A stored 1 tells TutorialSwitch and nextScene that the tutorial is done.
        PlayerPrefs.SetInt("Tutorial", 1);
        Invoke("NextLevel", nextLevelTime);
    }

    public void ControlStick()
    {
        controlStickText.text = controlStickString;
        ClearTutText(controlStickText);
    }

    public void ShootText()
    {
        tapToShoot.text = tapToShootString;
        ClearTutText(tapToShoot);
    }

    public void WeaponWheelText()
    {
        weaponWheelText.text = weaponWheelString;
        ClearTutText(weaponWheelText);
    }

    public void AutoFireText()
    {
        autoFireText.text = autoFireString;
        ClearTutText(autoFireText);
    }

    public void PauseButtonText()
    {
        pauseButtonText.text = pauseButtonString;
        ClearTutText(pauseButtonText);
    }

    public void MotherShipDamageText()
    {
        motherShipDamageText.text = motherShipDamageString;
        ClearTutText(motherShipDamageText);
    }

    public void SwipeToSwitchText()
    {
        swipeToSwitchText.text = swipeToSwitchString;
        
        arrow.enabled = true;
        hand.enabled = true;
        handAnim.SetBool("Swipe", true);

        // The hand, arrow and animation stay up for disableSwipe seconds before
        // EndSwipeToSwitchText hides them.
        Invoke("EndSwipeToSwitchText", disableSwipe);
    }

    public void EndSwipeToSwitchText()
    {
        
        swipeToSwitchText.text = " ";
        arrow.enabled = false;
        hand.enabled = false;
        handAnim.SetBool("Swipe", false);
    }

    /// <summary>
    /// There are two clearing slots. If ClearInvoke is already pending, the Text goes to tutText2
    /// with ClearInvoke2; otherwise it goes to tutText with ClearInvoke. For example, a hint at 2 s
    /// schedules its clear for 5 s, and a hint at 4 s finds that clear pending and uses slot 2. A
    /// third overlapping hint reassigns tutText2, so only the last Text assigned there is blanked.
    /// </summary>
    public void ClearTutText(Text tutTex)
    {
        if (IsInvoking("ClearInvoke"))
        {
            tutText2 = tutTex;

            Invoke("ClearInvoke2", clearTextTime);
        }

        else
        {
            tutText = tutTex;

            Invoke("ClearInvoke", clearTextTime);
        }


    }

    private void ClearInvoke()
    {
        tutText.text = " ";
    }

    private void ClearInvoke2()
    {
        tutText2.text = " ";
    }

    private void ClearText()
    {
        colliderLock = false;
        tutorialText.text = " ";
    }

    private void ClearText2()
    {
        colliderLock = false;
        tutorialText2.text = " ";
    }

    /// <summary>
    /// The enemy is identified by the collider's grandparent transform. An EnemyTut object must sit
    /// two levels below enemyMain or enemyBack, and it needs a grandparent, or parent.parent
    /// throws.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "EnemyTut")
        {
            if(other.gameObject.transform.parent.parent == enemyMain.transform && colliderLock == false)
            {
                colliderLock = true;
                // Moves the whole enemy group back to its start marker so it makes another
                // approach.
                other.transform.parent.parent.position = enemyMainStart.transform.position;
                tutorialText.text = tutorialMain;
                Invoke("ClearText", clearTextTime);
            }

            // Both checks read colliderLock. The first match sets it, so a single contact never
            // runs both branches.
            if(other.gameObject.transform.parent.parent == enemyBack.transform && colliderLock == false)
            {
                colliderLock = true;
                other.transform.parent.parent.position = enemyBackStart.transform.position;
                // A contact by the back enemy shows the back message and then replays the swipe
                // hint clearTextTime seconds later.
                Invoke("SwipeToSwitchText", clearTextTime);
                tutorialText.text = tutorialBack;
                Invoke("ClearText", clearTextTime);
            }



        }
    }
    void Update()
    {
    }
}
