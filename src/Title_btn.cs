/*
 * Title-screen button: GameStart opens the character select window through the Title_menu found by
 * tag, and every other button only logs its name.
 */
using UnityEngine;

public class Title_btn : Root_Common {

    public TitleBtnName this_btn;

    public Title_menu CS_TitleManager;

	// Use this for initialization
	void Awake () {
        if (CS_TitleManager == null)
        {
            CS_TitleManager = GameObject.FindWithTag("Title_manager").GetComponent<Title_menu>();
        }
	}

    void OnClick()
    {
        switch (this_btn)
        {
            case TitleBtnName.GameStart:
                // The character index only matters for the story window, so 0 is passed.
                CS_TitleManager.Btn_WindowCenter((int)TitleWindowName.SelectWindow, 0);
                break;
            default:
                Debug.Log(this_btn.ToString());
                break;
        }
    }
}
