// Stands in for Unity's engine API: PlayerPrefs, kept in playerprefs.json under Application.persistentDataPath and written on every change.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string error) : base(error) { }
    }

    public class PlayerPrefs
    {
        // key -> int, float or string; null until first access
        static Dictionary<string, object> s_Values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        /// <summary>
        /// Not Unity API: drops the cached values so the next read loads playerprefs.json again.
        /// </summary>
        internal static void Forget() => s_Values = null;

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                var d = new Dictionary<string, object>();
                string path = FilePath;
                if (File.Exists(path))
                {
                    var obj = JObject.Load(new JsonTextReader(new StringReader(File.ReadAllText(path))) { DateParseHandling = DateParseHandling.None });
                    foreach (var p in obj.Properties())
                    {
                        switch (p.Value.Type)
                        {
                            case JTokenType.Integer: d[p.Name] = (int)(long)p.Value; break;
                            case JTokenType.Float: d[p.Name] = (float)(double)p.Value; break;
                            case JTokenType.String: d[p.Name] = (string)p.Value; break;
                        }
                    }
                }
                return s_Values = d;
            }
        }

        static void Write()
        {
            var obj = new JObject();
            foreach (var kv in s_Values)
            {
                if (kv.Value is int i) obj[kv.Key] = new JValue(i);
                else if (kv.Value is float f) obj[kv.Key] = new JValue((double)f);
                else obj[kv.Key] = new JValue((string)kv.Value);
            }
            string path = FilePath, tmp = path + ".tmp";
            File.WriteAllText(tmp, obj.ToString(Formatting.Indented));
            File.Move(tmp, path, true);
        }

        static void Set(string key, object value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            Values[key] = value;
            Write();
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? throw new ArgumentNullException(nameof(value)));

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => key != null && Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => key != null && Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => key != null && Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static bool HasKey(string key) => key != null && Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (key != null && Values.Remove(key)) Write(); }
        public static void DeleteAll() { Values.Clear(); Write(); }
        /// <summary>
        /// Set and Delete calls here already write the file at once, unlike Unity, which may hold
        /// changes until Save or quit; Save only rewrites the file, and only after the values have
        /// been loaded.
        /// </summary>
        public static void Save() { if (s_Values != null) Write(); }
    }
}
