// The title scene "Title_select", the SuperManager prefab and the in-game loading page prefab.
using UnityEngine;

public static class TitleScene
{
    public static void Scene() { }
    public static Transform SuperManager() { return Build.Prefab("SuperManager", "SuperManager").transform; }
    public static Transform LoadingPage() { return Build.Prefab("LoadingPage", "LoadingPage").transform; }
}
