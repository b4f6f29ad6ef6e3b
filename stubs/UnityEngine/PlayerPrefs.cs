// Stand-in for Unity's PlayerPrefs: kept in memory, read from and saved to PlayerPrefs.txt in the
// working directory.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";
        private static readonly Dictionary<string, object> values = Read();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is float ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string kind = pair.Value is int ? "int" : "float";
                lines.Add(pair.Key + "\t" + kind + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value));
            }
            // This stub writes a tab-separated text file in the working directory, unlike Unity,
            // which keeps prefs in the platform's own store, such as the registry or a plist.
            File.WriteAllLines(file, lines);
        }

        private static Dictionary<string, object> Read()
        {
            Dictionary<string, object> read = new Dictionary<string, object>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split('\t');
                    if (parts[1] == "int")
                    {
                        read[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        read[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                    }
                }
            }
            return read;
        }
    }
}
