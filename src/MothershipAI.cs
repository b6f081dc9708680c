/*
 * Keeps one of three scenery objects in place and parks the other two at outOfTheWay. Start turns
 * on the sound manager's ambient switch and shows scenery 1. Each ChangeScene call tells the sound
 * manager to change scenes and advances the cycle 1 to 2 to 3 and back to 1.
 */
using UnityEngine;

public class MothershipAI : MonoBehaviour {

    public GameObject scenery1;
    public GameObject scenery2;
    public GameObject scenery3;

    public bool scene1 = false;
    public bool scene2 = false;
    public bool scene3 = false;
    public int sceneNumber = 1;
    public Vector3 outOfTheWay;
    Vector3 originalPos;
    Vector3 originalPos2;
    Vector3 originalPos3;
    public SoundFxManager soundFXManager;

    

    // Use this for initialization
    void Start () {
        soundFXManager.ambientSwitch = true;
        // The starting positions must be read before the moves below, because originalPos2 and
        // originalPos3 later bring scenery 2 and 3 back into view.
        originalPos = scenery1.transform.position;
        originalPos2 = scenery2.transform.position;
        originalPos3 = scenery3.transform.position;
        scenery1.transform.position = originalPos;
        scenery2.transform.position = outOfTheWay;
        scenery3.transform.position = outOfTheWay;

    }

    /// <summary>
    /// sceneNumber must stay between 1 and 3; any other value matches no branch, so the call
    /// changes nothing, not even the sound.
    /// </summary>
    void ChangeScene() {
        if(sceneNumber == 1) {
            soundFXManager.ChangeScenes();
            scenery1.transform.position = outOfTheWay;
            scenery2.transform.position = originalPos2;
            scenery3.transform.position = outOfTheWay;
            sceneNumber = 2;
        }
        else if (sceneNumber == 2) {
            soundFXManager.ChangeScenes();

            scenery1.transform.position = outOfTheWay;
            scenery2.transform.position = outOfTheWay;
            scenery3.transform.position = originalPos3;
            sceneNumber = 3;
        }
        else if (sceneNumber == 3) {
            soundFXManager.ChangeScenes();

            scenery1.transform.position = originalPos;
            scenery2.transform.position = outOfTheWay;
            scenery3.transform.position = outOfTheWay;
            sceneNumber = 1;
        }
    }

}
