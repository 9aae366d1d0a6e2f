using System;
using System.Globalization;
using UnityEngine;

// Plays the engine's part from a terminal: opens the scenes, runs frames of 1/30 s, and passes on
// the device's tilt, touches and typing, one command a line from standard input.
public static class Program
{
    private static string scene;

    public static void Main(string[] args)
    {
        Open(args.Length > 0 ? args[0] : "SceneLoader");
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            var words = line.Split(' ');
            float x = 0, y = 0;
            int frames;
            bool point = words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
            if (words[0] == "tilt" && point)
                Input.acceleration = new Vector3(x, y, 0);
            else if (words[0] == "click" && point)
                Frame(new Vector2(x, y), null);
            else if (words[0] == "type")
            {
                // One key a frame, as a person types, then Return.
                string text = line.Length > 5 ? line.Substring(5) : String.Empty;
                for (int i = 1; i <= text.Length; i++)
                    Frame(null, text.Substring(0, i));
                Frame(null, text, KeyCode.Return);
            }
            else if (words[0] == "wait" && words.Length == 2 && int.TryParse(words[1], out frames))
                for (int i = 0; i < frames; i++)
                    Frame(null, null);
            else
            {
                Console.WriteLine("Commands: tilt X Y, click X Y (from the top-left of 960 x 640), type TEXT, wait N (30 a second)");
                continue;
            }
            Show();
        }
    }

    // Opens a scene and draws its first frame.
    private static void Open(string name)
    {
        scene = name;
        Scenes.Open(name);
        Engine.Frame();
    }

    // One frame; a scene asked for during it opens after it, as in the engine.
    private static void Frame(Vector2? touch, string typed, KeyCode key = KeyCode.None)
    {
        Engine.Frame(touch, typed, key);
        if (Application.levelToLoad != null)
            Open(Application.levelToLoad);
    }

    private static void Show()
    {
        Console.WriteLine("== " + scene);
        foreach (var control in GUI.drawn)
            Console.WriteLine("  " + control);
        var start = (StartController)UnityEngine.Object.FindObjectOfType(typeof(StartController));
        if (start)
        {
            var water = (AnimatedTextureUV)UnityEngine.Object.FindObjectOfType(typeof(AnimatedTextureUV));
            Console.WriteLine("  boat {0} lean {1:0.00} sprite {2} water {3} river speed {4}", start.transform.position, start.transform.localRotation.y,
                start.renderer.material.mainTextureOffset, water.renderer.material.GetTextureOffset("_MainTex"), start.speed);
        }
    }
}
