// Stand-in for Unity's UnityEngine.PlayerPrefs (engine not available here): key/value store persisted to a JSON file at $PLAYERPREFS_PATH, else ./playerprefs.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> _values;
        static string _path;

        static Dictionary<string, object> Values
        {
            get
            {
                if (_values == null) Load();
                return _values;
            }
        }

        /// <summary>File layout: {"ints":{key:int},"floats":{key:float},"strings":{key:string}}.</summary>
        static void Load()
        {
            var env = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
            // The store is a JSON file in the working directory or at the path the environment
            // variable gives, whereas Unity uses a platform store such as the registry or a plist.
            _path = string.IsNullOrEmpty(env) ? "playerprefs.json" : env;
            _values = new Dictionary<string, object>();
            if (!File.Exists(_path)) return;
            try
            {
                using var doc = JsonDocument.Parse(File.ReadAllText(_path));
                foreach (var section in doc.RootElement.EnumerateObject())
                    foreach (var p in section.Value.EnumerateObject())
                        _values[p.Name] = section.Name == "ints" ? p.Value.GetInt32()
                            : section.Name == "floats" ? p.Value.GetSingle()
                            : (object)p.Value.GetString();
            }
            catch (Exception e)
            {
                Debug.LogWarning("PlayerPrefs: could not read " + _path + ": " + e.Message);
            }
        }

        public static void Save()
        {
            var values = Values;
            using var stream = new MemoryStream();
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
            {
                w.WriteStartObject();
                foreach (var (section, type) in new[] { ("ints", typeof(int)), ("floats", typeof(float)), ("strings", typeof(string)) })
                {
                    w.WriteStartObject(section);
                    foreach (var kv in values)
                    {
                        if (kv.Value.GetType() != type) continue;
                        if (kv.Value is int i) w.WriteNumber(kv.Key, i);
                        else if (kv.Value is float f) w.WriteNumber(kv.Key, f);
                        else w.WriteString(kv.Key, (string)kv.Value);
                    }
                    w.WriteEndObject();
                }
                w.WriteEndObject();
            }
            var dir = Path.GetDirectoryName(Path.GetFullPath(_path));
            Directory.CreateDirectory(dir);
            var tmp = _path + ".tmp";
            File.WriteAllBytes(tmp, stream.ToArray());
            File.Move(tmp, _path, true);
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            // Every set rewrites the whole file at once, whereas Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        /// <summary>Drops the in-memory copy; the next call reads the file again (StandInEngine.Reset).</summary>
        internal static void Forget() => _values = null;
    }
}
