// Scene builders registered with the engine: the objects of each scene the game loads by name.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Each name must match a case in FloorScenes.Scene or a Floor name there.
    /// </summary>
    public static readonly string[] Floors = {
        "Town", "cave1", "cave2", "cave3", "cave4", "cave_boss", "catacomb1", "catacomb2", "catacomb3", "catacomb4",
        "catacomb_boss", "dungeon1", "dungeon2", "dungeon3", "dungeon4", "Dungeon_boss", "tomb" };

    public static void Register()
    {
        Engine.RegisterScene("Title_select", TitleScene.Scene);
        foreach (string name in Floors)
            Engine.RegisterScene(name, () => FloorScenes.Scene(name));
    }
}
