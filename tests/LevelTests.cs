using UnityEngine;
using Xunit;

public class LevelTests
{
    // Level start and HUD.
    [Fact]
    public void LevelStartResetsAndHudCountsTheScoreUp()
    {
        Play.Load("Level01");
        PlayerPrefs.SetInt("unisuperhero_currentscore", 300);
        PlayerPrefs.SetInt("unisuperhero_invertworld", 1);
        // Set after loading, so the check is that the reload below resets both to 0.
        Play.Run("load Level01", "wait 0.05");
        Assert.Equal(0, PlayerPrefs.GetInt("unisuperhero_currentscore"));
        Assert.Equal(0, PlayerPrefs.GetInt("unisuperhero_invertworld"));
        Assert.Equal(new[] { "Score : 0", "star", "star", "star", "OutSkirts" }, Play.Labels());
        Play.Get<MainCamera>("MainCamera").score += 1000;
        Event.current = new Event { type = EventType.Layout };
        Play.Get<MainCamera>("MainCamera").OnGUI(); // a layout pass counts nothing: 100 a frame
        Play.Run("wait 0.05");
        // Exactly 300 pins the count to the wait's frames alone; the layout call above adds
        // nothing.
        Assert.Contains("Score : 300", Play.Labels());
        Play.Run("wait 0.2");
        Assert.Contains("Score : 1000", Play.Labels());
    }

    // The timer bar runs down and the stars follow the elapsed time (thresholds 36, 72, 110).
    [Fact]
    public void StarsFallAtEachTimeThresholdAndTheTimerStops()
    {
        Play.Load("Level01");
        var main = Play.Get<MainCamera>("MainCamera");
        // Elapsed totals are 359, 360, 720 and 1100: ten times just under, then at, each
        // threshold, so each frame after the first loses one star.
        int[] expected = { 3, 2, 1, 0 };
        float[] seconds = { 359, 1, 360, 380 };
        for (int i = 0; i < 4; i++)
        {
            Engine.Frame(seconds[i]);
            Event.current = new Event { type = EventType.Layout };
            main.OnGUI(); // Unity calls OnGUI for layout as well as repaint: the clock runs once a frame
            Assert.Equal(expected[i], main.finalscreen.starcount);
        }
        // The timer stops at the last threshold, so gametime rests at 110.
        Assert.Equal(110, main.gametime);
        Assert.False(main.timer);
    }

    // Tapping breaks the block at once, the jail only once every villain is gone.
    [Fact]
    public void TapBreaksTheBlockAndTheJailAfterTheVillains()
    {
        Play.Load("Level01");
        Play.Run("click 160 448", "click 608 384");
        Assert.False(GameObject.Find("wooden"));
        Assert.Contains("disappear", Engine.sounds);
        Assert.True(GameObject.Find("jail"));
        // The wait lets the villain fade out and be removed before the jail is tapped again.
        Play.Run("hit villen RedBall", "wait 2", "click 608 384", "wait 1.5");
        Assert.False(GameObject.Find("jail"));
        Assert.Contains("Score : 6000", Play.Labels());
    }

    // Pause menu; a click does nothing while a menu is up.
    [Fact]
    public void PauseStopsTimeAndItsButtonsResumeReloadOrLeave()
    {
        Play.Load("Level01");
        Play.Run("wait 0.1");
        var main = Play.Get<MainCamera>("MainCamera");
        Play.Press("pause");
        Assert.Equal(0, Time.timeScale);
        Assert.False(main.timer);
        Play.Run("click 160 448");
        Assert.True(GameObject.Find("wooden"));
        Play.Press("Continue");
        Assert.Equal(1, Time.timeScale);
        Assert.True(main.timer);
        Play.Run("wait 0.1", "click 160 448");
        Assert.False(GameObject.Find("wooden"));
        Play.Press("pause");
        // Runs a frame so the pause menu is drawn; GUI.buttons holds only what the last OnGUI pass
        // drew.
        Play.Run("wait 0.02");
        Play.Press("Try Again");
        // One load for the start of the test, one for Try Again.
        Assert.Equal(2, Play.loads);
        Assert.True(GameObject.Find("wooden"));
        Play.Run("wait 0.1");
        Play.Press("pause");
        Play.Run("wait 0.02");
        Play.Press("LevelSelect");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    // Help menu.
    [Fact]
    public void HelpButtonOpensTheHelpWindowAndPage()
    {
        Play.Load("Level01");
        Play.Run("wait 0.1");
        Play.Press("Help");
        Play.Run("wait 0.1");
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain("Help", GUI.buttons.ConvertAll(b => b.Key));
        Play.Press("Continue");
        Assert.Equal(1, Time.timeScale);
        Play.Run("wait 0.1");
        Play.Press("Help");
        Play.Run("wait 0.1");
        Play.Press("Game");
        Assert.Equal(1, Time.timeScale);
        Play.Run("wait 0.1");
        // The page is a texture button, recorded under the texture's name.
        Play.Press("helppage");
        Play.Run("wait 0.1");
        Assert.DoesNotContain("helppage", GUI.buttons.ConvertAll(b => b.Key));
        Assert.Contains("Help", GUI.buttons.ConvertAll(b => b.Key));
    }

    // Level complete, what it saves, and Next.
    [Fact]
    public void LevelCompleteShowsScoreBonusHiScoreAndSaves()
    {
        Play.Load("Level01");
        Play.Win();
        Assert.Contains("Level Complete", Play.Labels());
        // Against the slow finish below (7000 plus a 450 bonus, no star points), 11000 is 7000
        // plus 3000 for three stars plus the 1000 bonus.
        Assert.Contains("Score : 11000", Play.Labels());
        Assert.Contains("Bonus : 1000", Play.Labels());
        Assert.Contains("Hi-Score : 11000", Play.Labels());
        Assert.Equal(11000, PlayerPrefs.GetInt("SH_Level01_hiscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level01_star_3"));
        // Level states as these tests use them: 5 unlocked, 4 completed without stars, 3 completed
        // with all three.
        Assert.Equal(3, PlayerPrefs.GetInt("SH_Level01"));
        Assert.Equal(5, PlayerPrefs.GetInt("SH_Level02"));
        // The end-screen buttons have no text, so they are taken by order: 0 is Next, 1 is Retry.
        Play.Press("", 0);
        Assert.Equal("Level02", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("Level01_completed"));
    }

    // The bonus counts up frame by frame to the time bonus.
    [Fact]
    public void BonusCountsUp()
    {
        Play.Load("Level01");
        Play.Run("hit villen RedBall", "wait 2", "click 608 384", "hit RedBall RedBox", "wait 4.75");
        Assert.Contains("Level Complete", Play.Labels());
        Assert.DoesNotContain("Bonus : 1000", Play.Labels());
        Play.Run("wait 1");
        Assert.Contains("Bonus : 1000", Play.Labels());
    }

    // A slow finish has only sad stars, no star points, a smaller time bonus, and an unlocked level (5) is saved as completed without stars (4).
    [Fact]
    public void NoStarsGiveNoStarPoints()
    {
        Play.Load("Level01");
        PlayerPrefs.SetInt("SH_Level01", 5);
        // 1100 s is past the last star threshold, so the finish earns no stars.
        Engine.Frame(1100);
        Play.Win();
        Assert.Contains("Bonus : 450", Play.Labels());
        Assert.Contains("Score : 7450", Play.Labels());
        Assert.Equal(4, PlayerPrefs.GetInt("SH_Level01"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level01_star_1"));
    }

    // The hi-score is saved only when beaten; Retry reloads the level.
    [Fact]
    public void HiScoreKeptUnlessBeatenAndRetryReloads()
    {
        Play.Load("Level01");
        PlayerPrefs.SetInt("SH_Level01_hiscore", 20000);
        Play.Win();
        Assert.Contains("Hi-Score : 20000", Play.Labels());
        Play.Press("", 1);
        Assert.Equal(2, Play.loads);
        Assert.Equal("Level01", Application.loadedLevelName);
    }

    // Next on the last level sets the credits and loads LevelSelect.
    [Fact]
    public void NextOnTheLastLevelLoadsLevelSelect()
    {
        Play.Load("Level02");
        Play.Win();
        Play.Press("", 0);
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("SH_credits"));
    }

    // A level's next level is its own number plus one.
    [Fact]
    public void NextLevelNameFollowsTheCurrentNumber()
    {
        Play.Load("Level09", () => Play.New<MainCamera>("MainCamera"));
        Assert.Equal("Level10", Play.Get<MainCamera>("MainCamera").nextlevelname);
    }

    // A ball that falls out reloads the level, once.
    [Fact]
    public void BallFallingOutReloadsTheLevelOnce()
    {
        Play.Load("Level01");
        GameObject ball = GameObject.Find("RedBall");
        Play.Run("enter RedBall floor", "wait 0.1");
        // Two loads means one reload only; the old ball object is dead and the reloaded scene has
        // a new one.
        Assert.Equal(2, Play.loads);
        Assert.False(ball);
        Assert.True(GameObject.Find("RedBall"));
        Assert.Equal(0, PlayerPrefs.GetInt("End_un"));
    }
}
