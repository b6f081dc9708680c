using UnityEngine;

/// <summary>
/// Moves the menu panel off-screen at start, then hides it again a fixed delay after each time it
/// is shown.
/// </summary>
public class AwayAtStart : MonoBehaviour {

    public float dissappearAfterSeconds = 4.0f;
    public MainMenuAnim menuAnim;
    bool hideScheduled = false;
    // Use this for initialization
    void Start() {
        menuAnim.SendMessage("IsFalse");
    }
    private void Update() {
        // hideScheduled keeps one pending hide per showing, so the panel is not rescheduled every
        // frame while it stays visible.
        if (menuAnim.isTrue == true && hideScheduled == false) {
            hideScheduled = true;
            menuAnim.Invoke("IsFalse", dissappearAfterSeconds);
            Invoke("IsTrueFalse", dissappearAfterSeconds);
        }

    }

    /// <summary>
    /// Clears the local flag once the delayed hide has run, so the next showing schedules a new
    /// hide.
    /// </summary>
    void IsTrueFalse() {
        hideScheduled = false;
    }

}
