// Stand-in for the Unity engine's own part (a host these machines lack; not an engine API): the
// live scene and the frame loop that calls the scripts by name, as the engine calls them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();

        // Empties the scene; the objects made next make up the new one.
        public static void Clear()
        {
            scene.Clear();
            Application.levelToLoad = null;
        }

        // Sets up the scene's scripts once every object is made.
        public static void Begin()
        {
            Send("Main");
            Send("Awake");
            Send("Start");
        }

        // One frame of 1/30 s: Update on every script, then one GUI pass with the frame's touch
        // point, typed text and key, if any.
        public static void Frame(Vector2? touch = null, string typed = null, KeyCode key = KeyCode.None)
        {
            Time.time += Time.deltaTime;
            Send("Update");
            GUI.touch = touch;
            GUI.typed = typed;
            Event.current.keyCode = key;
            GUI.drawn.Clear();
            Send("OnGUI");
        }

        private static void Send(string methodName)
        {
            foreach (var go in scene.ToArray())
                if (go.active)
                    go.SendMessage(methodName);
        }
    }
}
