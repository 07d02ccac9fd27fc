// The scenes PlayerControl.MoveScene loads: the town, the cave, catacomb and dungeon floors, their bosses and the tomb.
using UnityEngine;

public static class FloorScenes
{
    public static void Scene(string scene) { }
}
