// Scene builders registered with the engine: the objects of each scene the game loads by name.
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Title_select", () => { });
    }
}
