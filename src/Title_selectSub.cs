using UnityEngine;

/// <summary>
/// One save slot entry. It shows either the new-game menu or the play menu, depending on whether a
/// save exists for the slot.
/// </summary>
public class Title_selectSub : Root_Common {


    public enum selectMenuName
    {
        newGame,
        Play
    }

    public GameObject[] GObj_Menu;

	public UISprite			UI_playChar;
	public UILabel			UI_txtLV;
	public UILabel			UI_txtLastPlayTime;

	public string[]			Str_playCharName;

    public PlayerInfo		CS_superManager;
    public Title_select		CS_selectManager;
    public Title_menu		CS_TitleManager;

    public int				i_charSlotIndex;

	public int		CharSlot { 
		get {
			return i_charSlotIndex;
			}
		set {
			i_charSlotIndex = value;
			}
	}

	// Use this for initialization

    void Awake()
	{
		if (CS_selectManager == null)
		{
		    CS_selectManager = transform.parent.GetComponent<Title_select>();
		}
        if (CS_TitleManager == null)
        {
            CS_TitleManager = GameObject.FindWithTag("Title_manager").GetComponent<Title_menu>();
        }
        // Indexed by the saved SkillType, so the order must match the values stored for it.
        Str_playCharName = new string[3];
        Str_playCharName[0] = "sel_book_fire";
        Str_playCharName[1] = "sel_book_ice";
        Str_playCharName[2] = "sel_book_lightning";
    }
	void Start () {
        if (CS_superManager == null)
        {
			CS_superManager = GameObject.FindWithTag("SuperManager").GetComponent<PlayerInfo>();
        }
		if (CS_selectManager == null)
		{
		    CS_selectManager = transform.parent.GetComponent<Title_select>();
		}
        if (CS_TitleManager == null)
        {
            CS_TitleManager = GameObject.FindWithTag("Title_manager").GetComponent<Title_menu>();
        }
	}

	/// <summary>
	/// CharSlot must be set before this call; Title_select assigns it just before calling Init.
	/// </summary>
	public void Init(bool is_play)
	{
        if (is_play)
        {
            // Slot info is filled before the Play menu is shown.
            Setting_baseInfo();
        }
        GObj_Menu[(int)selectMenuName.newGame].SetActive(!is_play);
        GObj_Menu[(int)selectMenuName.Play].SetActive(is_play);
	}

    public void Create_Char()
    {
		CS_selectManager.SelectCreateCharWindow(true, CharSlot);
    }

	void Setting_baseInfo()
	{
		// Init can run from Title_select before this object's Start, so the manager is resolved
		// here as well.
		if (CS_superManager == null)
        {
			CS_superManager = GameObject.FindWithTag("SuperManager").GetComponent<PlayerInfo>();
		}

		UI_playChar.spriteName = Str_playCharName[CS_superManager.Get_RecordPlayerInfo(CharSlot, SM_SaveList.SkillType)];
        UI_txtLV.text = CS_superManager.Get_RecordPlayerInfo(CharSlot, SM_SaveList.LV).ToString();
		UI_txtLastPlayTime.text = CS_superManager.Get_RecordPlayerInfo_lastPlayTime(CharSlot);

	}

    public void DeleteMenu()
    {
        CS_selectManager.DeletePopUpWindow(true, CharSlot);
    }

    public void Play_GO()
    {
        // Starts the game on this slot's save.
        CS_TitleManager.GamePlay(CharSlot);
    }
}
