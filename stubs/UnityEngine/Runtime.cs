// Stand-in for the Unity engine (UnityEngine): time, logging, keys, scene loading and PlayerPrefs.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale = 1f;

        internal static void Reset()
        {
            deltaTime = time = realtimeSinceStartup = 0f;
            timeScale = 1f;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Unity logs the message text unchanged at error level; this stub only prints it to the
        /// console with an "Error: " prefix.
        /// </summary>
        public static void LogError(object message) { Write("Error: " + message); }

        static void Write(string s)
        {
            System.Console.WriteLine(s);
        }
    }

    /* the keys the game reads (its debug keys) */
    public enum KeyCode { X, Z }

    public static class Input
    {
        static HashSet<KeyCode> down = new HashSet<KeyCode>();

        /* the device: a key pressed for the next frame */
        public static void PressKey(KeyCode key) { down.Add(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        internal static void EndFrame() { down.Clear(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_done;
        public bool isDone { get { return m_done; } }
    }

    public static class Application
    {
        /* the scene replaces the current one at the start of the next frame */
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.QueueLoad(name, op);
            return op;
        }
    }

    /* kept in a text file; path may be set (tests use a temporary one) */
    public static class PlayerPrefs
    {
        static string s_path = "PlayerPrefs.txt";
        static Dictionary<string, string> data;

        public static string path { get { return s_path; } set { s_path = value; data = null; } }

        static Dictionary<string, string> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, string>();
                if (System.IO.File.Exists(s_path))
                {
                    foreach (string line in System.IO.File.ReadAllLines(s_path))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) data[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
                    }
                }
                return data;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            string s;
            int v;
            // Values are kept as untyped strings, so GetInt parses a number saved with SetString
            // and GetString returns one saved with SetInt, where Unity gives the default for a
            // value of the other type.
            return Data.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value) { Data[key] = value.ToString(); }

        public static string GetString(string key, string defaultValue)
        {
            string s;
            return Data.TryGetValue(key, out s) ? s : defaultValue;
        }

        public static void SetString(string key, string value) { Data[key] = value; }
        public static void DeleteKey(string key) { Data.Remove(key); }

        public static void Save()
        {
            if (data == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in data) lines.Add(kv.Key + "\t" + kv.Value.Replace("\n", "\\n"));
            string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(s_path));
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllLines(s_path, lines);
        }
    }
}
