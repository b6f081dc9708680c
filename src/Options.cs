using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Survives scene loads, so menu settings still apply when the game scene (build index 1) loads.
/// </summary>
public class Options : MonoBehaviour {
    public SoundFxManager soundFxManager; 
    public Light dirLight;
    public Image volOn;
    public Image VolOff;
    public Text volOnText;
    public Text volOffText;
    public Color OnColor;
    public Color OffColor;

    public bool shadowsOnOff = true;
    public bool volumeOnOff = true;

    public bool volumeSwitch;
    public bool volumeOnSwitch;
    public bool shadowSwitch;
    public bool shadowOnSwitch;

    public bool isHighScore;
    public GameObject hsPanel;
    public GameObject mainPane;
    public Panels panels;

    void Start () {
        // A menu reload brings a new Options that the scene's buttons reach; the one kept from the
        // last visit goes at the end of this frame, after its Update has opened the high-score panel.
        foreach (Options kept in FindObjectsOfType<Options>()) {
            if (kept != this) {
                Destroy(kept.gameObject);
            }
        }
        DontDestroyOnLoad(this.gameObject);
    }

    public void ShadowsOn() {
        shadowsOnOff = true;
    }

    public void ShadowsOff() {
        shadowsOnOff = false;
    }

    public void VolumeOn() {
        volOn.color = OnColor;
        volOnText.color = OnColor;
        VolOff.color = OffColor;
        volOffText.color = OffColor;

        volumeOnOff = true;
    }

    public void VolumeOff() {
        volOn.color = OffColor;
        volOnText.color = OffColor;
        VolOff.color = OnColor;
        volOffText.color = OnColor;

        volumeOnOff = false;
    }

    // Update is called once per frame
    void Update () {
        Scene scene = SceneManager.GetActiveScene();

        // Set on the way back to the menu; finds the fresh Panels object in the reloaded scene and
        // opens the high-score panel once.
        if (scene.buildIndex == 0 && isHighScore == true) {
            panels = GameObject.FindWithTag("Panels").GetComponent<Panels>();
            panels.mainPanel.SetActive(false);
            panels.hsPanel.SetActive(true);
            isHighScore = false;
        }

        // The switch flags make each change run once per entry. Only off is acted on, so turning
        // an option back on has no effect in this scene.
        if (SceneManager.GetActiveScene().buildIndex == 1) {
            if (shadowsOnOff == false) {
                if (shadowSwitch == false) {
                    // Turns off the shadows of the first Light that is found, not dirLight, so a
                    // scene with several lights may keep the wrong one's.
                    FindObjectOfType<Light>().shadows = LightShadows.None;
                    shadowSwitch = true;
                    shadowOnSwitch = false;
                }
            }

            if (volumeOnOff == false) {
                if (volumeSwitch == false) {
                    // Catches only the sources that exist at this moment; ones spawned later keep
                    // playing.
                    AudioSource[] audioSource = FindObjectsOfType<AudioSource>();
                    foreach (AudioSource a in audioSource) {
                        a.enabled = false;
                    }
                    volumeSwitch = true;
                    volumeOnSwitch = false;
                }
            }
        } else {
            // Cleared outside the scene, so the next entry acts again.
            shadowSwitch = false;
            volumeSwitch = false;
    }
}
}
