// The prefabs that the title's Start_info instantiates once (SuperManager first), and those the scenes place.
using UnityEngine;

public static class Prefabs
{
    public static Transform[] Starts;
    public static Transform[] Datas;

    public static void Make()
    {
        Starts = new Transform[] { TitleScene.SuperManager() };
        Datas = new Transform[] {
            WorldPrefabs.SoundCenter(), WorldPrefabs.SpawnCenter(), WorldPrefabs.PlayerCam(),
            WorldPrefabs.Player(), UIPrefab.Make(), TitleScene.LoadingPage() };
    }
}
