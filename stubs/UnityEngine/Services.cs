// Stand-in for the Unity engine's services that the game calls: log, saved preferences, resources,
// application and screen. Preferences live in a file beside the build output, as on a device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                            values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.ContainsKey(key) ? int.Parse(Values[key], CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.ContainsKey(key) ? float.Parse(Values[key], CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        /// <summary>
        /// Writes the values to the file; Application.Quit does too.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(file, lines);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Reads Resources/[path].xml beside the build output as a TextAsset; null when missing.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
            if (type != typeof(TextAsset) || !File.Exists(file))
                return null;
            return new TextAsset { name = path, text = File.ReadAllText(file) };
        }
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit, so that the host knows to end.
        /// </summary>
        public static bool hasQuit;

        /// <summary>
        /// The system's language, from LANG; one that the game does not know is Unknown.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
                switch (lang.Length < 2 ? lang : lang.Substring(0, 2))
                {
                    case "en": return SystemLanguage.English;
                    case "de": return SystemLanguage.German;
                    case "it": return SystemLanguage.Italian;
                    case "fr": return SystemLanguage.French;
                    case "es": return SystemLanguage.Spanish;
                    case "pt": return SystemLanguage.Portuguese;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("open URL: " + url);
        }

        public static void ExternalEval(string script)
        {
            Debug.Log("run in page: " + script);
        }

        /// <summary>
        /// Sends OnApplicationQuit to every behaviour, then saves the preferences.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray())
                Engine.Call(behaviour, "OnApplicationQuit");
            PlayerPrefs.Save();
            hasQuit = true;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 480;

        public static void SetResolution(int newWidth, int newHeight, bool fullscreen)
        {
            width = newWidth;
        }
    }
}
