/*
 * Tests drive the main menu through Play, which runs scripted commands (click an object and
 * method, wait seconds, press a key, show an object) and returns log text the tests search. They
 * check the PlayerPrefs "Tutorial" key, marker objects, colours and component fields, and that
 * objects carried into a loaded scene are still single after returning to the menu. Shell.Start is
 * called mid-test to check that stored preferences still apply.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PlayLoadsTheTutorialOnAFreshInstallAndTheGameOnceItIsDone()
    {
        Assert.Contains("scene 1 Tutorial loaded", Play("click Play DecideLevel"));
        Shell.Start();
        // A value of 1 marks the tutorial as done, so DecideLevel skips scene 1 and loads scene 3.
        PlayerPrefs.SetInt("Tutorial", 1);
        Assert.Contains("scene 3 Mothership_Scene_1 loaded", Play("click Play DecideLevel"));
    }

    [Fact]
    public void TutorialSwitchStoresThePreferenceAndShowsIt()
    {
        Play("click TutorialSwitch turnOff");
        // Turning the tutorial off stores the same 1 that finishing it does.
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.True(Shell.Find("TutorialOffMark").activeSelf);
        Assert.False(Shell.Find("TutorialOnMark").activeSelf);

        Shell.Start();
        Assert.True(Shell.Find("TutorialOffMark").activeSelf);
        Play("click TutorialSwitch turnOn");
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        Assert.True(Shell.Find("TutorialOnMark").activeSelf);
    }

    [Fact]
    public void OptionsRecolourTheVolumeButtonsShowTheShadowSwitchAndOutliveTheLoad()
    {
        var options = Get<Options>("Options");
        Play("click Options VolumeOff", "click Options ShadowsOff");
        // The chosen button is highlighted: after VolumeOff, the On button's image takes OffColor
        // while the Off label takes OnColor.
        Assert.Equal(options.OffColor, Get<Image>("VolumeOnButton").color);
        Assert.Equal(options.OnColor, Get<Text>("VolumeOffText").color);
        Assert.False(options.volumeOnOff);
        Assert.False(options.shadowsOnOff);
        Assert.True(Shell.Find("ShadowsOffMark").activeSelf);
        Assert.False(Shell.Find("ShadowsOnMark").activeSelf);

        Play("click Options VolumeOn", "click Options ShadowsOn", "click Play DecideLevel");
        Assert.Equal(options.OnColor, options.volOn.color);
        // The Unity object's bool conversion is false once destroyed, so this asserts Options
        // survived loading the game scene.
        Assert.True(options);
        Assert.Equal(options, Get<Options>("Options"));

        Play("key Escape", "click PauseButton MainMenu", "wait 0.1");
        // After returning to the menu there is still exactly one Options, not a second copy from
        // the menu scene.
        Assert.Single(Object.FindObjectsOfType<Options>());
        Assert.True(Shell.Find("HighScorePanel").activeSelf);
    }

    [Fact]
    public void MenuPanelGoesAwayAtStartAndHidesAgainAfterEachShowing()
    {
        var panel = Get<MainMenuAnim>("MenuPanel");
        Assert.Equal(panel.tempLoc, panel.thisPanel.rectTransform.anchoredPosition);
        for (int i = 0; i < 2; i++)
        {
            Play("click MenuPanel IsTrue");
            Assert.Equal(Vector2.zero, panel.thisPanel.rectTransform.anchoredPosition);
            // The panel is still showing at 3.9 s and hidden by 4.1 s; the loop repeats this to
            // check it resets for a second showing.
            Play("wait 3.9");
            Assert.True(panel.isTrue);
            Play("wait 0.2");
            Assert.False(panel.isTrue);
            Assert.Equal(panel.tempLoc, panel.thisPanel.rectTransform.anchoredPosition);
        }
    }

    [Fact]
    public void IntroMusicPlaysInTheMenuAndIntoTheTutorial()
    {
        Assert.Contains("AudioSource: playing", Play("show IntroAudio"));
        Play("click Play DecideLevel", "wait 1");
        Assert.Contains("AudioSource: playing", Play("show IntroAudio"));
        Play("key Escape", "click PauseButton MainMenu", "wait 0.1");
        Assert.True(Assert.Single(Object.FindObjectsOfType<IntroAudio>()).introAudio.isPlaying);
    }
}
