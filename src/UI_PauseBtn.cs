/*
 * Passes its PauseType to the UIManager found by tag, which is looked up on the first click and
 * then kept.
 */
using UnityEngine;

public class UI_PauseBtn : Root_Common
{
    public UIPauseType PauseType;

    UIManager CS_uiManager;

    void OnClick()
    {
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        CS_uiManager.PauseCenter(PauseType);
    }
}
