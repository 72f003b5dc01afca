// Test helpers: the tests act as Unity would, through the host's scenes and commands (examples/Host).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers that drive the host engine's shared static state, so tests run one at a time.
/// </summary>
static class Play
{
    /// <summary>
    /// Counts loads through the loader. It is reset by every Load.
    /// </summary>
    public static int loads;

    // Loads a level of the host's build order with fresh settings, or the scene that a test builds.
    public static void Load(string level, Action build = null)
    {
        // Tests must not see each other's settings. Anything a test sets before calling Load is
        // wiped.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.sounds.Clear();
        Engine.levels = Scenes.levels;
        loads = 0;
        Engine.loader = name =>
        {
            loads++;
            // A test's own scene replaces every later load too, not only the first.
            if (build != null) build();
            else Scenes.Build(name);
        };
        Engine.Load(level);
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    public static List<string> Labels()
    {
        return GUI.labels.Select(label => label.Key).ToList();
    }

    public static void Press(string text, int index = 0)
    {
        // Picks the index-th button with this label. It throws if there are fewer.
        Rect rect = GUI.buttons.Where(button => button.Key == text).ElementAt(index).Value;
        // Button rects are measured from the top and clicks from the bottom. With height 640, y
        // 100 and h 40, the click lands at 520.
        Engine.Click(rect.x + rect.width / 2, Screen.height - rect.y - rect.height / 2);
    }

    public static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static T New<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, y, 0);
        // Every thing gets a Collider so the enter and hit commands can reach it.
        thing.AddComponent<Collider>();
        return thing.AddComponent<T>();
    }

    public static GameObject Prefab(string name)
    {
        return Engine.Prefab(new GameObject(name));
    }

    // Knocks the villain out, breaks the jail and rescues the person, then waits for the level-complete window.
    public static void Win()
    {
        Run("hit villen RedBall", "wait 2", "click 608 384", "hit RedBall RedBox", "wait 6");
    }
}
