/*
 * Tests play the tutorial from the menu with timed waits and read the on-screen text, the TutFail
 * hint objects and the Tutorial component. They check the order of prompts, the lane-switch swipe,
 * the return of an escaped wave, the stored completion flag and that menu options carry into the
 * tutorial scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Tests of the tutorial scene, played from the menu as a new player does.</summary>
public class TutorialTests : GameTest
{
    /// <summary>
    /// Looked up on each access, so it always reads the object in the currently loaded scene.
    /// </summary>
    static TutFail Fail => Get<TutFail>("TutFail");

    [Fact]
    public void ANewPlayerIsTaughtThenGoesOnToTheGame()
    {
        Assert.Contains("scene 1 Tutorial loaded", Play("click Play DecideLevel"));
        // Waits add up: the stick prompt shows at 2.1 s, is gone by 5.1 s, and the later prompts
        // appear by 6.1, 16.1 and 19.1 s.
        Assert.Contains("ControlStick: Move with the control stick", Play("wait 2.1", "screen"));
        Assert.DoesNotContain("ControlStick:", Play("wait 3", "screen"));
        Assert.Contains("TapToShoot: Tap to shoot", Play("wait 1", "screen"));
        Assert.Contains("MothershipDamage: Enemies that reach", Play("wait 10", "screen"));
        Assert.Contains("SwipeToSwitch: Swipe to switch lanes", Play("wait 3", "screen"));
        Assert.True(Fail.hand.enabled && Fail.arrow.enabled);
        Assert.True(Get<Tutorial>("Tutorial").frontSwitch);

        // A vertical swipe from y 300 up to y 700 at the same x; after it the hand and arrow hints
        // must be off.
        Play("swipe 1500 300 1500 700", "wait 5");
        Assert.False(Fail.hand.enabled || Fail.arrow.enabled);
        Assert.Contains("TutorialText: Tutorial Complete!", Play("wait 10", "screen"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.Contains("scene 3 Mothership_Scene_1 loaded", Play("wait 4"));
    }

    [Fact]
    public void AnEnemyThatGetsPastSendsItsWaveBackWithAHint()
    {
        Play("click Play DecideLevel");
        var back = Shell.Find("EnemyBack").transform;
        // Polls once a second, for at most 120 s, until the hint text appears.
        for (int i = 0; i < 120 && Fail.tutorialText.text != Fail.tutorialBack; i++) Play("wait 1");
        Assert.Equal(Fail.tutorialBack, Fail.tutorialText.text);
        Assert.True(back.position.x > 100);
        Play("wait 3.1");
        // About 3 s after the hint, the text is blanked to a single space and the collider lock is
        // released.
        Assert.Equal(" ", Fail.tutorialText.text);
        Assert.False(Fail.colliderLock);
    }

    [Fact]
    public void OptionsTurnOffTheTutorialsShadowsAndSound()
    {
        Play("click Options ShadowsOff", "click Options VolumeOff", "click Play DecideLevel", "wait 0.1");
        var light = Get<Light>("Directional Light");
        // Shadows off leaves the light enabled and only clears its shadows.
        Assert.Equal((true, LightShadows.None), (light.enabled, light.shadows));
        Assert.False(Get<AudioSource>("Ambient1").enabled);
        Assert.False(Get<AudioSource>("IntroAudio").isPlaying);
    }
}
