// Stand-in for the Unity engine (part: PlayerPrefs), written for this project; it draws nothing.
// Values live in memory; after PlayerPrefs.Load(path) they are also written to that file (JSON) on every change,
// so a killed run resumes.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        class Stored
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        public static void Load(string path)
        {
            file = path;
            // Values set before Load are dropped, even when the file does not exist.
            values.Clear();
            if (!File.Exists(path)) return;
            var s = JsonSerializer.Deserialize<Stored>(File.ReadAllText(path));
            foreach (var p in s.ints) values[p.Key] = p.Value;
            foreach (var p in s.floats) values[p.Key] = p.Value;
            foreach (var p in s.strings) values[p.Key] = p.Value;
        }

        public static void Save()
        {
            // Until Load has named a file, Save writes nothing, unlike Unity, which always keeps
            // its prefs on disk.
            if (file == null) return;
            var s = new Stored();
            foreach (var p in values)
            {
                if (p.Value is int i) s.ints[p.Key] = i;
                else if (p.Value is float f) s.floats[p.Key] = f;
                else s.strings[p.Key] = (string)p.Value;
            }
            var dir = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(dir);
            var tmp = file + ".tmp";
            File.WriteAllText(tmp, JsonSerializer.Serialize(s, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tmp, file, true);
        }

        static void Set(string key, object value) { values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) { if (values.Remove(key)) Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }
    }
}
