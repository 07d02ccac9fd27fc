// The UI root prefab: UIManager and every window, label, sprite, slider and button it and its windows use.
using UnityEngine;

public static class UIPrefab
{
    public static Transform Make() { return Build.Prefab("UI Root").transform; }
}
