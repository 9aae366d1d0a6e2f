// Stand-in for the Unity engine's saved preferences (a host these machines lack): the values are
// kept in a JSON file, so progress lasts from one run to the next.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static string file = "PlayerPrefs.json";
        private static Dictionary<string, string> values;

        // The host may keep them elsewhere; tests use their own file.
        public static string path
        {
            set { file = value; values = null; }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
                return values;
            }
        }

        // A missing key reads as 0 or as an empty string.
        public static int GetInt(string key) { return int.Parse(Values.GetValueOrDefault(key, "0")); }
        public static string GetString(string key) { return Values.GetValueOrDefault(key, String.Empty); }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(Values));
        }
    }
}
