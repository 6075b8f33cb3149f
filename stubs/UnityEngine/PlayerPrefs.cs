// Stand-in for the Unity engine: PlayerPrefs kept in a plain text file, one key=value a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string loadedPath;
        static bool changed;

        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
        }

        static void Load()
        {
            string path = FilePath;
            // When PLAYERPREFS_FILE names a different file than the one last loaded, pending
            // changes are first written to the old file and then the values are read afresh from
            // the new one. Unity instead keeps a single store for each application.
            if (path == loadedPath) return;
            if (changed) Write();
            values.Clear();
            loadedPath = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            Load();
            return values.TryGetValue(key, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Load();
            if (values.TryGetValue(key, out int old) && old == value) return;
            values[key] = value;
            changed = true;
        }

        public static bool HasKey(string key)
        {
            Load();
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Load();
            values.Clear();
            changed = true;
        }

        public static void Save()
        {
            Load();
            Write();
        }

        static void Write()
        {
            File.WriteAllLines(loadedPath, values.OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
            changed = false;
        }

        internal static void SaveIfChanged()
        {
            if (changed) Write();
        }

        internal static void Reload()
        {
            if (changed) Write();
            loadedPath = null;
            values.Clear();
        }
    }
}
