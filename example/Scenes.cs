/*
 * Rebuilds the live scene for a scene name. The engine's list is emptied, then the named scene's
 * objects are made, and each one joins that list as it is constructed. Only after that are Main,
 * Awake and Start sent, so a script's setup can find the others. The loader, the high-score screen
 * and rivers 1 to 12 have objects; any other name leaves the scene empty apart from a console
 * note.
 */
using System;
using UnityEngine;

// Builds each scene as the engine would load it, with blank placeholder art.
public static class Scenes
{
    public static void Open(string name)
    {
        Engine.Clear();
        // Only a two-digit river number passes: Scene01 to Scene12 open a river, while Scene1
        // fails the length test and Scene13 the range test.
        int river;
        if (name == "SceneLoader")
            Script<GUI_Loader>(new GameObject("Loader"));
        else if (name == "HighScores")
        {
            var scores = new GameObject("HighScores");
            scores.AddComponent<GUIText>();
            Script<GUI_HighScores>(scores);
        }
        else if (name.Length == 7 && name.StartsWith("Scene") && int.TryParse(name.Substring(5), out river) && river >= 1 && river <= 12)
            River(river);
        else
            Console.WriteLine(name + " has no script in this project: nothing to show.");
        // Runs after every object is made, so the FindObjectOfType calls in the scripts' Main see
        // the whole scene, such as the boat's StartController finding the HUD.
        Engine.Begin();
    }

    private static void River(int river)
    {
        var boat = new GameObject("Boat");
        boat.transform.position = new Vector3(0, 38.8f, -989.5f);
        boat.AddComponent<CharacterController>();
        boat.AddComponent<AccelerometerMover>();
        boat.AddComponent<AnimatedCharTextureUV>();
        boat.AddComponent<Renderer>();
        // StartController subtracts 1 again for the saved level and rating, so river 12 stores 13
        // here.
        boat.AddComponent<StartController>().nextSceneToLoad = river + 1;
        var hud = new GameObject("HUD");
        hud.AddComponent<GUICustomControls>();
        Script<GUI_HUD>(hud);
        var water = new GameObject("Water");
        water.AddComponent<Renderer>();
        water.AddComponent<AnimatedTextureUV>();
        // The water is the only solid box: its top is 28.8 + 20 / 2 = 38.8, the boat's height, so
        // a move that dips into it is set back on top.
        Box(water, "Untagged", false, new Vector3(0, 28.8f, -900), new Vector3(1000, 20, 1000));
        // Ahead and to each side of the boat, within a few seconds of tilting.
        Box(new GameObject("Balloon 1"), "Balloon", true, new Vector3(0, 38.8f, -950), new Vector3(10, 20, 10));
        Box(new GameObject("Balloon 2"), "Balloon", true, new Vector3(40, 38.8f, -989.5f), new Vector3(10, 20, 10));
        Box(new GameObject("Obstacle"), "Obstacle", true, new Vector3(-40, 38.8f, -989.5f), new Vector3(10, 20, 10));
        Box(new GameObject("Finish"), "Finish", true, new Vector3(0, 38.8f, -840), new Vector3(400, 20, 10));
    }

    /// <summary>
    /// Gives the object a box of the given size centred on its position; a trigger box sends
    /// OnTriggerEnter when the boat comes into it.
    /// </summary>
    private static void Box(GameObject go, string tag, bool isTrigger, Vector3 position, Vector3 size)
    {
        go.tag = tag;
        Console.WriteLine(go.name + " at " + position);
        go.transform.position = position;
        var box = go.AddComponent<Collider>();
        box.isTrigger = isTrigger;
        box.size = size;
    }

    // Adds the script with each texture it names filled by a placeholder of that name, and a skin.
    private static T Script<T>(GameObject go) where T : Component, new()
    {
        var script = go.AddComponent<T>();
        // Only public fields are read, so a texture kept in a private field stays null.
        foreach (var field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(Texture2D))
                field.SetValue(script, new Texture2D(64, 64) { name = field.Name });
            else if (field.FieldType == typeof(GUISkin))
                field.SetValue(script, new GUISkin());
        }
        return script;
    }
}
