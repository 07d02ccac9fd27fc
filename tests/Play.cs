using UnityEngine;
using Xunit;

/* the game as the start command runs it, with its own save file, driven by typed commands */
public static class Play
{
    public static System.IO.StringWriter Out;

    public static void Start()
    {
        // A new save file for each start, unique by Guid, so no test reads another's save.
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
            // Only this command's own output is checked; a reply starting with "error" fails with
            // the line and the reply.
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

    /* a fire wizard standing in the town once the loading is over */
    public static void Town()
    {
        Start();
        NewCharacter(0);
        Do("wait 1");
    }

    /* lets the game run in 0.1 s steps until done, at most the given seconds */
    public static bool Until(System.Func<bool> done, float seconds)
    {
        // Checked before the first step, so a condition already true costs no time; a false one
        // gives up after about seconds + 0.1 s.
        for (float t = 0; !done(); t += 0.1f)
        {
            if (t > seconds) return false;
            Do("wait 0.1");
        }
        return true;
    }

    /* a new character of the class on a floor, running as with the rush buff (the floors are long) */
    public static void Floor(int i_class, Root_Common.SceneType scene)
    {
        Start();
        // Seeded before the character is made, so each run rolls the same floor.
        Random.seed = 1;
        NewCharacter(i_class);
        Player.MoveScene(scene, false);
        Do("wait 2");
        // Set after the 2 s load, on the player of the new scene.
        Player.Set_MoveSpeed(3);
    }

    /* the left stick toward the point until the player stands on it */
    public static void WalkTo(Vector3 to)
    {
        // Invariant culture so the numbers keep a decimal point whatever the machine's locale.
        System.IFormatProvider c = System.Globalization.CultureInfo.InvariantCulture;
        for (int i = 0; i < 50; i++)
        {
            Vector3 d = to - Player.transform.position;
            d.y = 0;
            if (d.magnitude < 0.3f) break;
            // Each step runs as long as the distance needs at this speed, 0.02 to 0.5 s; e.g. 3
            // units at speed 6 gives 0.5 s.
            float t = System.Math.Clamp(d.magnitude / Player.f_moveSpeed, 0.02f, 0.5f);
            // The stick's first value is -z and its second +x.
            Do(string.Format(c, "stick left {0:F2} {1:F2}", -d.z, d.x), string.Format(c, "wait {0:F2}", t));
        }
        // The stick is released even when 50 steps did not reach the point.
        Do("stick left up");
    }

    /* a fire wizard on a boss floor, hitting harder by the damage and invincible (key X), walked onto the object */
    public static void BossFloor(Root_Common.SceneType scene, int i_damage, string path)
    {
        Floor(0, scene);
        UI.ItemOption_AddDamage(i_damage);
        Do("key X");
        WalkTo(At(path));
    }

    public static Vector3 At(string path) { return Find(path).transform.position; }
    public static GameObject Find(string path) { return Commands.Find(path); }
    public static T Get<T>(string path) { return Find(path).GetComponent<T>(); }
    public static string Text(string path) { return Get<UILabel>(path).text; }
    public static PlayerControl Player { get { return GameObject.FindWithTag("Player_").GetComponent<PlayerControl>(); } }
    /* how many active objects share the path (pooled copies) */
    public static int Count(string path) { int n = 0; while (Find(path + "#" + (n + 1)) != null) n++; return n; }
    public static UIManager UI { get { return GameObject.FindWithTag("UIManager").GetComponent<UIManager>(); } }
}
