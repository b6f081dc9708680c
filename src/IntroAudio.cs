using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the intro music playing across the menu scenes, then stops it and removes itself once a
/// scene past build index 1 is active.
/// </summary>
public class IntroAudio : MonoBehaviour {
    public bool audioSwitch;
    public AudioSource introAudio;

    // Use this for initialization
    void Start() {
        // A menu reload brings a new IntroAudio; the one kept from the last visit goes, so the music
        // plays once.
        foreach (IntroAudio kept in FindObjectsOfType<IntroAudio>()) {
            if (kept != this) {
                Destroy(kept.gameObject);
            }
        }
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update() {

        if (SceneManager.GetActiveScene().buildIndex > 1) {
            introAudio.Stop();
            Destroy(this.gameObject);
        }
    }
}
