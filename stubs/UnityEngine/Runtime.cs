// Stand-in for the Unity engine (UnityEngine): time, logging, keys, scene loading and PlayerPrefs.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale = 1f;

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f;
            timeScale = 1f;
        }
    }

    public static class Debug
    {
        /* every line also goes here, so the host and tests can read what happened */
        public static System.Action<string> logged;

        public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Write("Error: " + message); }

        static void Write(string s)
        {
            System.Console.WriteLine(s);
            if (logged != null) logged(s);
        }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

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
        public float progress { get { return m_done ? 1f : 0f; } }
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
            return Data.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static void SetInt(string key, int value) { Data[key] = value.ToString(); }

        public static string GetString(string key, string defaultValue)
        {
            string s;
            return Data.TryGetValue(key, out s) ? s : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static void SetString(string key, string value) { Data[key] = value; }
        public static bool HasKey(string key) { return Data.ContainsKey(key); }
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
