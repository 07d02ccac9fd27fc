using UnityEngine;
using Xunit;

/* the game as the start command runs it, with its own save file, driven by typed commands */
public static class Play
{
    public static System.IO.StringWriter Out;

    public static void Start()
    {
        PlayerPrefs.path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wizard-" + System.Guid.NewGuid() + ".txt");
        Open();
    }

    /* quit (the game writes on quit), then the program started again on the same save file, read back from disk */
    public static void Restart()
    {
        Engine.Quit();
        PlayerPrefs.path = PlayerPrefs.path;
        Open();
    }

    static void Open()
    {
        Out = new System.IO.StringWriter();
        Commands.Out = Out;
        Game.Start();
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            int from = Out.GetStringBuilder().Length;
            Commands.Execute(line);
            string said = Out.ToString().Substring(from);
            Assert.False(said.StartsWith("error"), line + ": " + said);
        }
    }

    /* a new character of the class (0 fire, 1 ice, 2 lightning) in slot 1, standing in the town */
    public static void NewCharacter(int i_class)
    {
        Do("click GameStart", "click Slot1/NewGame");
        for (int i = 0; i < i_class; i++) Do("click GenerateWindow_Next");
        Do("click Generate", "wait 20");
    }

    public static GameObject Find(string path) { return Commands.Find(path); }
    public static T Get<T>(string path) { return Find(path).GetComponent<T>(); }
    public static string Text(string path) { return Get<UILabel>(path).text; }
    public static PlayerControl Player { get { return GameObject.FindWithTag("Player_").GetComponent<PlayerControl>(); } }
    /* how many active objects share the path (pooled copies) */
    public static int Count(string path) { int n = 0; while (Find(path + "#" + (n + 1)) != null) n++; return n; }
    public static UIManager UI { get { return GameObject.FindWithTag("UIManager").GetComponent<UIManager>(); } }
}
