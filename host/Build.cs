// What the Unity editor's scenes and prefabs hold, made in code: small helpers for the builders.
using UnityEngine;

public static class Build
{
    /* prefabs live under this inactive root, as assets do: no Awake until they are instantiated */
    public static GameObject Assets;

    public static GameObject Obj(string name, GameObject parent, string tag = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        if (tag != null) g.tag = tag;
        if (parent != null)
        {
            g.transform.parent = parent.transform;
            g.transform.localPosition = Vector3.zero;
        }
        if (!active) g.SetActive(false);
        return g;
    }

    public static GameObject Obj(string name, GameObject parent, Vector3 localPosition, string tag = null)
    {
        GameObject g = Obj(name, parent, tag);
        g.transform.localPosition = localPosition;
        return g;
    }

    /* a prefab: built under the asset root */
    public static GameObject Prefab(string name, string tag = null)
    {
        return Obj(name, Assets, tag);
    }

    public static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel l = Obj(name, parent).AddComponent<UILabel>();
        l.text = text;
        return l;
    }

    public static UISprite Sprite(string name, GameObject parent, string spriteName = "")
    {
        UISprite s = Obj(name, parent).AddComponent<UISprite>();
        s.spriteName = spriteName;
        return s;
    }

    /* a button whose touch calls the method the scene wired to it */
    public static UIButton Button(string name, GameObject parent, MonoBehaviour target, string method, params object[] args)
    {
        GameObject g = Obj(name, parent);
        UIButton b = g.AddComponent<UIButton>();
        b.onClick.Add(new EventDelegate(target, method, args));
        return b;
    }

    public static BoxCollider Box(GameObject g, Vector3 size, bool trigger = true)
    {
        BoxCollider c = g.AddComponent<BoxCollider>();
        c.size = size;
        c.isTrigger = trigger;
        return c;
    }

    /* blank art: a clip is a name and a length */
    public static AudioClip Sound(string name, float seconds)
    {
        return AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);
    }

    /* a clip of the given length that calls the named methods at its end */
    public static AnimationClip Clip(string name, float length, bool loop, params string[] events)
    {
        AnimationClip c = new AnimationClip();
        c.name = name;
        c.length = length;
        c.loop = loop;
        foreach (string e in events)
        {
            AnimationEvent ev = new AnimationEvent();
            ev.functionName = e;
            ev.time = length;
            c.AddEvent(ev);
        }
        return c;
    }

    /* an animator state: the clip plays while the bool parameter is true */
    public static void State(Animator a, string parameter, AnimationClip clip)
    {
        AnimatorState s = new AnimatorState();
        s.parameter = parameter;
        s.clip = clip;
        a.states.Add(s);
    }

    public static Material Mat(string name)
    {
        return new Material(name);
    }
}
