// The host's part: Unity's player. It loads the scenes (Scenes.cs), runs the frames and passes on the clicks
// and the contacts that physics would report; after each command it prints what the game shows.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Engine.levels = Scenes.levels;
        Engine.loader = Scenes.Build;
        Engine.Load(args.Length > 0 ? args[0] : "Story");
        Report();
        for (string line; (line = Console.ReadLine()) != null; Report())
            Run(line);
    }

    // click X Y | wait S | hit A B | enter A B | exit A B | set KEY VALUE | load LEVEL
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "click": Engine.Click(Number(words[1]), Number(words[2])); break;
            case "wait": for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0; frames--) Engine.Frame(1 / 60f); break;
            case "hit": Meet(words[1], words[2], "OnCollisionEnter"); break;
            case "enter": Meet(words[1], words[2], "OnTriggerEnter"); break;
            case "exit": Meet(words[1], words[2], "OnTriggerExit"); break;
            case "set": PlayerPrefs.SetFloat(words[1], Number(words[2])); break;
            case "load": Engine.Load(words[1]); break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }

    // Both objects hear of the contact: a collision with the other, or the other's collider entering or leaving.
    static void Meet(string a, string b, string message)
    {
        GameObject first = GameObject.Find(a), second = GameObject.Find(b);
        if (!first || !second)
        {
            Console.WriteLine("no object named " + (first ? b : a));
            return;
        }
        if (message == "OnCollisionEnter")
        {
            first.SendMessage(message, new Collision { gameObject = second, collider = second.collider });
            second.SendMessage(message, new Collision { gameObject = first, collider = first.collider });
        }
        else
        {
            second.SendMessage(message, first.collider);
            first.SendMessage(message, second.collider);
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    // The loaded level, what the last GUI pass drew (a button with its rect, y down, and the point that clicks it)
    // and the sounds started.
    static void Report()
    {
        Console.WriteLine("level " + Application.loadedLevelName + (Time.timeScale == 0 ? " (paused)" : ""));
        foreach (var label in GUI.labels)
            Console.WriteLine("  label \"" + label.Key + "\"");
        foreach (var button in GUI.buttons)
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  button \"{0}\" rect {1} click {2:0} {3:0}", button.Key,
                button.Value, button.Value.x + button.Value.width / 2, Screen.height - button.Value.y - button.Value.height / 2));
        if (Engine.sounds.Count > 0) Console.WriteLine("  sounds " + string.Join(", ", Engine.sounds));
        Engine.sounds.Clear();
    }
}
