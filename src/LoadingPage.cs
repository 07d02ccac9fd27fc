using UnityEngine;
using System.Collections;

public class LoadingPage : Root_Common
{
    public void Init() { }
    public IEnumerator Loading(string Str_sceneName) { yield return Application.LoadLevelAsync(Str_sceneName); }
    public void Order_Loading() { }
}
