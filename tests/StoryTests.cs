using UnityEngine;
using Xunit;

public class StoryTests
{
    // The font by device; the tapped object starts the first animation 5 s later; once both people are
    // gone, "Loading..." and the level 7 s later.
    [Fact]
    public void StoryTapAnimatesAndTheLevelLoadsAfterThePeople()
    {
        Play.Load("Story");
        // Set after Load, which clears the prefs. The "load Story" command then reloads so the
        // device font is picked up.
        PlayerPrefs.SetInt("SH_ipad", 1);
        Play.Run("load Story", "click 480 320");
        Assert.Equal("ipad", Play.Get<maincamera_story>("MainCamera").ski.font.name);
        Assert.False(GameObject.Find("wall"));
        Assert.Contains("disappear", Engine.sounds);
        // 4.9 s and then 0.2 s more bracket the 5 s delay.
        Play.Run("wait 4.9");
        Assert.False(Play.Get<Animation>("MainCamera").isPlaying);
        Play.Run("wait 0.2");
        Assert.True(Play.Get<Animation>("MainCamera").IsPlaying("first"));
        Assert.Contains("swoosh", Engine.sounds);
        Play.Run("hit RedBall RedBox", "wait 0.5", "hit GreenBall GreenBox", "wait 1.2");
        Assert.Contains("cheer", Engine.sounds);
        Play.Run("wait 6.5");
        // 6.5 s after the cheer the level is not yet loaded.
        Assert.Equal("Story", Application.loadedLevelName);
        // Allows at most 30 frames, half a second at 60 fps, for the delayed load.
        for (int frames = 0; Application.loadedLevelName == "Story" && frames < 30; frames++) Engine.Frame(1 / 60f);
        Assert.Contains("Loading...", Play.Labels());
        Assert.Equal("Level01", Application.loadedLevelName);
    }

    // Skip loads the first level at once.
    [Fact]
    public void SkipLoadsTheFirstLevel()
    {
        Play.Load("Story");
        // One short frame lets the GUI draw, so the Skip button exists to press.
        Play.Run("wait 0.05");
        Play.Press("Skip");
        Assert.Equal("Level01", Application.loadedLevelName);
    }
}
