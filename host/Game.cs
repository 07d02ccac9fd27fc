// The start: builds the prefabs, registers the scenes and opens the title, as the Unity player does.
using UnityEngine;

public static class Game
{
    public const float Frame = 0.02f;

    public static void Start()
    {
        Engine.Reset();
        Build.Assets = new GameObject("Assets");
        Build.Assets.SetActive(false);
        Object.DontDestroyOnLoad(Build.Assets);
        Prefabs.Make();
        Scenes.Register();
        Engine.LoadScene("Title_select");
        Engine.Run(0.1f, Frame);
    }
}
