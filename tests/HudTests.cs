using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HudTests
{
    [Fact]
    public void Job1_ScoreCountsUp()
    {
        MainCamera camera = null;
        Engine.Load("");
        Engine.Build(() =>
        {
            var go = new GameObject("MainCamera");
            camera = go.AddComponent<MainCamera>();
            camera.finalscreen = go.AddComponent<finalscreen>();
            camera.helpscreen = go.AddComponent<HelpMenu_Numbers>();
            camera.star = new[] { new Texture2D(), new Texture2D() };
            camera.soundonoff = new[] { new Texture2D() };
        });
        Engine.Frame(1 / 60f);
        Assert.Contains("Score : 0", GUI.labels.Select(l => l.Key));
        camera.score += 1000;
        for (int i = 0; i < 12; i++) Engine.Frame(1 / 60f);
        Assert.Contains("Score : 1000", GUI.labels.Select(l => l.Key));
    }
}
