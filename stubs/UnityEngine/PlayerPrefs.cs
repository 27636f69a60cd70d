// Stand-in for the Unity engine: not Unity's code, written for this project from what its scripts
// call. PlayerPrefs keeps typed values and writes them to a file on Save.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file = "playerprefs.txt";
        static Dictionary<string, object> values;

        /// <summary>Where Save writes and the first read loads from.</summary>
        public static string FilePath
        {
            get => file;
            set { file = value; values = null; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (var line in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                        values[line[1]] = line[0] == "int" ? int.Parse(line[2], CultureInfo.InvariantCulture) : (object)float.Parse(line[2], CultureInfo.InvariantCulture);
                return values;
            }
        }

        /// <summary>A key saved as another type reads as the default.</summary>
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void DeleteAll() => Values.Clear();

        public static void Save() => File.WriteAllLines(file, Values.Select(p =>
            (p.Value is int ? "int" : "float") + "\t" + p.Key + "\t" + ((System.IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture)));
    }
}
