// Typed input turned into what the device and engine deliver: touches, joysticks, keys and time.
using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads one typed command at a time, steps the engine forward by frames, then reports which
/// visible labels, sprites and sliders changed. Every reply and error goes through Out.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Sink for all replies and errors. It defaults to the console but can be reassigned, for
    /// example to capture output.
    /// </summary>
    public static TextWriter Out = System.Console.Out;

    /* one command; false when it asks to quit */
    public static bool Execute(string line)
    {
        line = line.Trim();
        if (line.Length == 0) return true;
        // The trimmed line is not empty, so the split leaves at least one word; splitting also
        // drops repeated spaces between words.
        string[] w = line.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
        // rest is everything after the command word with inner spaces kept, so "click UI
        // Root/Camera" passes "UI Root/Camera" to Find.
        string rest = line.Substring(w[0].Length).Trim();
        // The widget snapshot and the scene name are taken before the command runs, so the report
        // afterwards shows only what this command caused.
        Dictionary<Component, string> before = Widgets();
        string scene = Engine.loadedScene;
        switch (w[0])
        {
            case "quit":
                return false;
            case "click":
                GameObject target = Find(rest);
                // Each error returns before any frame is stepped, so a rejected command advances
                // no time and prints no change report.
                if (target == null) { Out.WriteLine("error: no active object '" + rest + "'"); return true; }
                /* NGUI's touch skips a widget that is not drawn (a hidden button) */
                UIWidget widget = target.GetComponent<UIWidget>();
                if (widget != null && !widget.enabled) { Out.WriteLine("error: '" + rest + "' is hidden"); return true; }
                // SendMessage calls OnClick on every component of the object, as a touch would.
                // One frame of Game.Frame seconds is then stepped.
                target.SendMessage("OnClick");
                Engine.Step(Game.Frame);
                break;
            case "stick":
                if (!Stick(w)) { Out.WriteLine("error: stick left|right <x> <y> | stick left|right up"); return true; }
                Engine.Step(Game.Frame);
                break;
            case "key":
                KeyCode key;
                // The key must be exactly one word that Enum.TryParse accepts for KeyCode, either
                // a member name or a number.
                if (w.Length != 2 || !System.Enum.TryParse(w[1], out key)) { Out.WriteLine("error: unknown key '" + rest + "'"); return true; }
                Input.PressKey(key);
                Engine.Step(Game.Frame);
                break;
            case "wait":
                float seconds;
                // Invariant culture makes "0.5" parse the same under any locale; "wait 1.5" runs
                // the engine for 1.5 s in steps of Game.Frame.
                if (w.Length != 2 || !float.TryParse(w[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                { Out.WriteLine("error: wait <seconds>"); return true; }
                Engine.Run(seconds, Game.Frame);
                break;
            case "show":
                // show only prints, so it returns before the change report and steps no frame.
                Show(rest);
                return true;
            default:
                Out.WriteLine("error: unknown command '" + w[0] + "' (click, stick, key, wait, show, quit)");
                return true;
        }
        if (Engine.loadedScene != scene) Out.WriteLine("  scene " + Engine.loadedScene);
        Changes(before);
        return true;
    }

    static bool Stick(string[] w)
    {
        // At least "stick left" or "stick right" plus either "up" or an x value is needed.
        if (w.Length < 3 || (w[1] != "left" && w[1] != "right")) return false;
        EasyJoystick stick = null;
        string tag = w[1] == "left" ? "JoyStick_L" : "JoyStick_R";
        // When several objects carry the tag and an EasyJoystick, the last one in
        // Engine.AllObjects order is used; activeness is not checked here.
        foreach (GameObject g in Engine.AllObjects)
            if (g.CompareTag(tag) && g.GetComponent<EasyJoystick>() != null) stick = g.GetComponent<EasyJoystick>();
        if (stick == null) return false;
        if (w[2] == "up") { stick.Release(); return true; }
        float x, y;
        System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
        // Both coordinates are required: "stick left 0.5" fails and prints the usage line, while
        // "stick left -1 0" presses (-1, 0).
        if (w.Length != 4 || !float.TryParse(w[2], System.Globalization.NumberStyles.Float, c, out x)
            || !float.TryParse(w[3], System.Globalization.NumberStyles.Float, c, out y)) return false;
        stick.Press(new Vector2(x, y));
        return true;
    }

    public static string Path(GameObject g)
    {
        string p = g.name;
        // Walks up the parents, prefixing each name, so a leaf under UIManager gives "UI
        // Root/Camera/UIManager/HUD".
        for (Transform t = g.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
        return p;
    }

    /* the active object whose path ends with the given one; "path#n" is the n-th of them (pooled copies share a name) */
    public static GameObject Find(string path)
    {
        // A '#' at index 0 stays part of the name, and a non-numeric suffix leaves the whole
        // string as the path. "Btn_Exit#2" returns the second active match in Engine.AllObjects
        // order; "#0" or a negative count never reaches zero and returns null.
        int n = 1, k, hash = path.LastIndexOf('#');
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out k)) { n = k; path = path.Substring(0, hash); }
        if (path.Length == 0) return null;
        foreach (GameObject g in Engine.AllObjects)
        {
            if (!g.activeInHierarchy) continue;
            string p = Path(g);
            // Matching on "/" + path keeps suffixes to whole names: "Exit" matches ".../Exit" but
            // not ".../Btn_Exit".
            if ((p == path || p.EndsWith("/" + path)) && --n == 0) return g;
        }
        return null;
    }

    static string Value(Component c)
    {
        UILabel l = c as UILabel;
        if (l != null) return "\"" + l.text + "\"";
        UISprite s = c as UISprite;
        // The fill is shown only when it is below 1. fillAmount 0.456 prints "[bar_hp 46%]"; a
        // full sprite prints "[bar_hp]".
        if (s != null) return "[" + s.spriteName + (s.fillAmount < 1f ? " " + Mathf.RoundToInt(s.fillAmount * 100) + "%" : "") + "]";
        UISlider sl = c as UISlider;
        // A slider at 0.5 prints "<50%>".
        if (sl != null) return "<" + Mathf.RoundToInt(sl.value * 100) + "%>";
        return null;
    }

    /// <summary>
    /// Keyed by component, so the same widget is compared before and after a command. Inactive
    /// objects and disabled widgets are left out.
    /// </summary>
    static Dictionary<Component, string> Widgets()
    {
        Dictionary<Component, string> d = new Dictionary<Component, string>();
        foreach (GameObject g in Engine.AllObjects)
        {
            if (!g.activeInHierarchy) continue;
            // The cast gives the array one element type. Components an object lacks appear as null
            // and are skipped below.
            foreach (Component c in new[] { (Component)g.GetComponent<UILabel>(), g.GetComponent<UISprite>(), g.GetComponent<UISlider>() })
            {
                if (c == null || !((Behaviour)c).enabled) continue;
                d[c] = Value(c);
            }
        }
        return d;
    }

    /* labels and sprites that changed or came into view */
    static void Changes(Dictionary<Component, string> before)
    {
        foreach (KeyValuePair<Component, string> kv in Widgets())
        {
            string old;
            // Widgets that are new to the view, or whose text, sprite or fill differs, are
            // printed; widgets that vanished are not reported.
            if (before.TryGetValue(kv.Key, out old) && old == kv.Value) continue;
            Out.WriteLine("  " + Path(kv.Key.gameObject) + " " + kv.Value);
        }
    }

    /* the screen: active objects under path with their texts and sprites */
    static void Show(string path)
    {
        if (path.Length > 0)
        {
            GameObject g = Find(path);
            if (g == null) { Out.WriteLine("error: no active object '" + path + "'"); return; }
            Print(g.transform, 0);
            return;
        }
        // With no path, every active root object is printed with its subtree.
        foreach (GameObject g in Engine.AllObjects)
            if (g.transform.parent == null && g.activeInHierarchy) Print(g.transform, 0);
    }

    static void Print(Transform t, int depth)
    {
        // An inactive object hides its whole subtree, because children are reached only through
        // this recursion.
        if (!t.gameObject.activeInHierarchy) return;
        string v = "";
        foreach (Component c in new[] { (Component)t.GetComponent<UILabel>(), t.GetComponent<UISprite>(), t.GetComponent<UISlider>() })
            if (c != null && ((Behaviour)c).enabled) v += " " + Value(c);
        /* what stands in the world (has a collider): where it is */
        Collider col = t.GetComponent<Collider>();
        // Only x and z are printed, to one decimal, for example "@(13.0, -1.0)".
        if (col != null && col.enabled) v += " @(" + t.position.x.ToString("F1") + ", " + t.position.z.ToString("F1") + ")";
        Out.WriteLine(new string(' ', depth * 2) + t.name + v);
        // Each depth level indents by two more spaces.
        for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), depth + 1);
    }
}
