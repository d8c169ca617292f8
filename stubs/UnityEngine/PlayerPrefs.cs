// Stand-in for the Unity engine (no engine here): PlayerPrefs, kept as strings in a JSON object file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;   // null until first use
        static string file;

        // Drops the cache: the next use reads the env var and the file again.
        internal static void ResetForEngine()
        {
            values = null;
            file = null;
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                string env = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                file = string.IsNullOrEmpty(env) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json") : env;
                values = new Dictionary<string, string>();
                if (File.Exists(file))
                {
                    string text = File.ReadAllText(file);
                    if (!string.IsNullOrWhiteSpace(text))
                        values = JsonSerializer.Deserialize<Dictionary<string, string>>(text) ?? values;
                }
                return values;
            }
        }

        static readonly JsonSerializerOptions FileOptions =
            new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        static void Write() => File.WriteAllText(file, JsonSerializer.Serialize(values, FileOptions));

        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) =>
            Values.TryGetValue(key, out string v) ? v : defaultValue;

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // The whole file is rewritten on every set, whereas Unity keeps changes in memory
            // until PlayerPrefs.Save or quitting.
            Write();
        }

    }
}
