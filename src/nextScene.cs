using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the first-play tutorial or skips it, based on the saved "Tutorial" preference.
/// </summary>
public class nextScene : MonoBehaviour
{
    public bool autoLoad;
    public int sceneNumber = 1;
    private int noTutorialNumber = 3;

    // Start is called before the first frame update
    void Start()
    {
        if(autoLoad)
            DecideLevel();
    }

    public void DecideLevel()
    {
        // GetInt returns 0 for an unset key, so a fresh install goes to sceneNumber. Only a stored
        // non-zero value skips to scene 3.
        if(PlayerPrefs.GetInt("Tutorial") == 0)
        {
            NextLevel();
        }
        else
        {
            SceneManager.LoadScene(noTutorialNumber);
        }
    }

    public void Play()
    {
        NextLevel();
    }
    public void NextLevel()
    {
        SceneManager.LoadScene(sceneNumber);
    }

    // Update is called once per frame
    void Update()
    {
       
    }


}
