/*
 * Manages the save-slot screen: each Title_selectSub gets its slot number and whether a save
 * exists, and the screen opens popups for creating or deleting a character.
 * i_curCustomizingCharIndex holds the slot that the open popup acts on and is shared by both
 * popups. Creating saves a new character of the chosen type and moves on to the story window,
 * while deleting removes the slot's data and rebuilds the slot list.
 */
using UnityEngine;

public class Title_select : Root_Common
{

    public enum selectMenuName
    {
        newGame,
        CreateChar,
        Play
    }

	public Title_selectSub[] CS_selectSub;

	public GameObject GObj_CharWindow;
    public GameObject GObj_DeleteWindow;

    public int i_charType;

    public UISprite UI_customizingChar;
    public string[] Str_customizingCharName;

    public PlayerInfo CS_superManager;
    public Title_menu CS_TitleManager;

    public int i_curCustomizingCharIndex;

    private void Awake()
    {
        Str_customizingCharName = new string[3];
        Str_customizingCharName[0] = "wzd_fire";
        Str_customizingCharName[1] = "wzd_ice";
        Str_customizingCharName[2] = "wzd_lightning";
    }

    void Start()
    {
        if (CS_TitleManager == null)
        {
            CS_TitleManager = GameObject.FindWithTag("Title_manager").GetComponent<Title_menu>();
        }
    }
    public void InitSetting()
    {
        if (CS_superManager == null)
        {
            CS_superManager = GameObject.FindWithTag("SuperManager").GetComponent<PlayerInfo>();
        }

        // Popups are closed each time the screen is rebuilt, including after a delete.
        if (GObj_CharWindow.activeSelf)
        {
            GObj_CharWindow.SetActive(false);
        }
		
		if (GObj_DeleteWindow.activeSelf)
        {
            GObj_DeleteWindow.SetActive(false);
        }

		for (int _count = 0; _count < CS_selectSub.Length; _count++)
		{
			CS_selectSub[_count].CharSlot = _count;
            CS_selectSub[_count].Init(CS_superManager.IS_SaveFileCheeck(_count));
		}
    }


    public void SelectCreateCharWindow(bool is_value ,int i_successIndex )
    {
        GObj_CharWindow.SetActive(is_value);
        if (is_value)
        {
            i_curCustomizingCharIndex = i_successIndex;
        }
    }

    public void CreateCharPlay()
    {
        CS_superManager.SelectPlayerNumber = i_curCustomizingCharIndex;
        CS_superManager.newCharSave(i_charType);
        // The story window gets the same slot index, which Title_Story uses to pick the play
        // button to press when it ends.
        CS_TitleManager.Btn_WindowCenter((int)TitleWindowName.StoryWindow, i_curCustomizingCharIndex);
    }

    public void SelectCreateChar_Customizing(bool is_prev)
    {
        if (is_prev)
        {
            i_charType -= 1;
        }
        else
        {
            i_charType += 1;
        }

        // Wraps both ways: stepping back from 0 gives Wizard_Lightning, and stepping past
        // Wizard_Lightning gives Wizard_Fire.
        if (i_charType < 0)
        {
            i_charType = (int)CustomizingCharIndex.Wizard_Lightning;
        }
        else if (i_charType > (int)CustomizingCharIndex.Wizard_Lightning)
        {
            i_charType = (int)CustomizingCharIndex.Wizard_Fire;
        }

        UI_customizingChar.spriteName = Str_customizingCharName[i_charType];
    }


    public void DeletePopUpWindow(bool is_value, int i_index )
    {
        GObj_DeleteWindow.SetActive(is_value);
        if (is_value)
        {
            i_curCustomizingCharIndex = i_index;
        }
    }

    public void DeleteSelect( bool is_yes)
    {
        // Deletes the slot remembered by DeletePopUpWindow, then refreshes every slot's saved
        // state.
        CS_superManager.Delete_PlayerInfo(i_curCustomizingCharIndex);
        DeletePopUpWindow(false, 0);
        InitSetting();
    }
}
