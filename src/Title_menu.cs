/*
 * Switches the title screen between its main, select and story windows, each paired with a
 * background sprite, and starts loading once a save slot is chosen. Btn_WindowCenter sets the
 * background, shows one of the first three menus, hides the other two and runs that window's
 * setup.
 */
using UnityEngine;

public class Title_menu : Root_Common {

    public UISprite UI_BG;

	public GameObject[] GObj_menu;


    public PlayerInfo   CS_superManager;

    public string[] Str_BGName;

	// Use this for initialization
	void Start () {
        if (CS_superManager == null)
        {
            CS_superManager = GameObject.FindWithTag("SuperManager").GetComponent<PlayerInfo>();
        }

        // Background names are indexed like TitleWindowName, so the window index must stay within
        // 0 to 2.
        Str_BGName = new string[3];
        Str_BGName[0] = "TitleMain";
        Str_BGName[1] = "select_BG";
        Str_BGName[2] = "story_cut_BG";
        Btn_WindowCenter((int)TitleWindowName.Main, 0);
	}


    public void GamePlay(int i_selectIndex)
    {
        // Records which save slot to play before the loading page starts, then hides the three
        // title windows.
        CS_superManager.SelectPlayerNumber = i_selectIndex;
        GObj_menu[(int)TitleWindowName.LoadingPage].GetComponent<LoadingPage>().Order_Loading();
        for (int _count = 0; _count < Str_BGName.Length; _count++)
        {
            GObj_menu[_count].SetActive(false);
        }
    }




    public void Btn_WindowCenter(int i_index, int i_charWindowIndex)
    {
        UI_BG.spriteName = Str_BGName[i_index];
        GObj_menu[i_index].SetActive(true);
        // Only the first three menus are toggled, so any entry after index 2 keeps its state.
        for (int _count = 0; _count < 3 ; _count++)
        {
            if (_count != i_index)
            {
                GObj_menu[_count].SetActive(false);
            }
        }


        switch (i_index)
        {
            case (int)TitleWindowName.Main:
                break;
            case (int)TitleWindowName.SelectWindow:
                SelectWindow_Init();
                break;
            case (int)TitleWindowName.StoryWindow:
                StoryWindow_Init(i_charWindowIndex);
                break;
            default:
                Debug.Log(" not Page Error ");
                break;
        }
    }

    void SelectWindow_Init()
    {
        GObj_menu[(int)TitleWindowName.SelectWindow].GetComponent<Title_select>().InitSetting();
    }

    void StoryWindow_Init(int i_charWindowIndex)
    {
        GObj_menu[(int)TitleWindowName.StoryWindow].GetComponent<Title_Story>().Init(i_charWindowIndex);
    }
}
