// Stand-in for the Unity engine's PlayerPrefs: a key-value store kept in one file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Keys live in memory and Save writes them all to one file; the file is read on first use.
    /// The file is named by the PRILATRO_PREFS environment variable, else "PlayerPrefs.txt" in
    /// the current directory. Each line holds a kind letter (i, s), the key and the value,
    /// tab-separated, with backslash escapes.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        /// <summary>
        /// Unity's PlayerPrefs has no such property. Here it picks the one file the store uses, and
        /// it is worked out again on each call, so a changed environment variable takes effect at
        /// the next Load or Save.
        /// </summary>
        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PRILATRO_PREFS");
                return string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt") : path;
            }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    Load();
                }
                return values;
            }
        }

        /// <summary>Drops what is held in memory and reads the file again.</summary>
        public static void Load()
        {
            values = new Dictionary<string, object>();
            string path = FilePath;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[1]);
                string text = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "i": values[key] = int.Parse(text, CultureInfo.InvariantCulture); break;
                    default: values[key] = text; break;
                }
            }
        }

        /// <summary>
        /// Unity also writes preferences to disk when the application quits. In this stub, Save is
        /// the only code that writes the file, so DeleteAll, DeleteKey and the setters change only
        /// memory until it is called.
        /// </summary>
        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                string kind = pair.Value is int ? "i" : "s";
                string text = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                sb.Append(kind).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            string path = FilePath;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        /// <summary>
        /// Unlike Unity's PlayerPrefs, this stub has no GetInt, GetFloat or SetFloat. An int stored
        /// here is written out by Save, but GetString gives the default for its key because the
        /// value is not a string.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? string.Empty;
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char n = text[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
