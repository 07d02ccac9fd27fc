// The player (with the joysticks), SoundCenter, SpawnCenter with every pooled prefab, and the camera rig.
using UnityEngine;

public static class WorldPrefabs
{
    public static Transform Player() { return Build.Prefab("Player", "Player_").transform; }
    public static Transform SoundCenter() { return Build.Prefab("SoundCenter", "SoundCenter").transform; }
    public static Transform SpawnCenter() { return Build.Prefab("SpawnCenter", "SpawnCenter").transform; }
    public static Transform PlayerCam() { return Build.Prefab("PlayerCam", "PlayerCam").transform; }
}
