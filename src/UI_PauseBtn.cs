using UnityEngine;

public class UI_PauseBtn : Root_Common
{
    public UIPauseType PauseType;
}
