// Stand-in for NGUI (the UI plug-in): the widgets the game writes to, and a button that calls the method a scene wired to it.
// A touch reaches the game as an OnClick message to the touched object (the host sends it).
using UnityEngine;
using System.Collections.Generic;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1f;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

/* one method call wired in the inspector: target, method name and its arguments */
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;
    public object[] parameters;

    public EventDelegate(MonoBehaviour target, string methodName, params object[] parameters)
    {
        this.target = target;
        this.methodName = methodName;
        this.parameters = parameters;
    }

    public void Execute()
    {
        System.Reflection.MethodInfo m = null;
        foreach (System.Reflection.MethodInfo mi in target.GetType().GetMethods())
            if (mi.Name == methodName && mi.GetParameters().Length == parameters.Length) { m = mi; break; }
        // This throws if the target or method is missing. NGUI's Execute skips such a delegate
        // instead.
        m.Invoke(target, parameters);
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        foreach (EventDelegate d in onClick) d.Execute();
    }
}
