/*
 * Keeps three character slots and an account-wide jewel count in PlayerPrefs. Slot keys are shaped
 * "SM_<slot>_<name>", and the jewel count is stored under "SM_Jewel". Start_SettingData must run
 * first: it caches the UI manager, player and item code, collects the objects to switch on for
 * play, and takes the title path. To start a game, set SelectPlayerNumber and call
 * SettingData_Enable(true); it turns those objects on and, a frame later, pushes the slot's saved
 * values into UIManager before moving the player to town. Writes through Record_Slot and
 * Record_PlayerInfo are dropped unless that slot's Exist key is 1.
 */
using UnityEngine;
using System.Collections;

/* 세이브 관리자 (SuperManager) : 캐릭터 슬롯 3개의 기록과 계정 보석을 PlayerPrefs 에 저장 */
public class PlayerInfo : Root_Common
{
    /// <summary>
    /// Bounds the Inv_ keys read in CharItem_Load and deleted in Slot_Clear: Inv_0 to Inv_19.
    /// </summary>
    const int i_inventorySaveMax = 20;      //인벤토리 저장 칸 (18 + 여유)

    /// <summary>
    /// Starts at -1, meaning no slot is chosen; the setter stores any value unchecked.
    /// </summary>
    private int i_selectPlayerNumber = -1;
    public int SelectPlayerNumber
    {
        get { return i_selectPlayerNumber; }
        set { i_selectPlayerNumber = value; }
    }

    private UIManager CS_uiManager;
    private PlayerControl CS_player;
    private ItemEffect CS_itemEffect;
    private GameObject[] GObj_datas;        //타이틀에서 꺼두는 게임 오브젝트들

    //처음 시작할때 (Start_info) : 게임 오브젝트들을 찾아두고 꺼둠
    public void Start_SettingData()
    {
        CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        CS_itemEffect = CS_player.GetComponent<ItemEffect>();

        // Each of these six lookups must find an object, because SettingData_Enable(true) calls
        // SetActive on every entry. The second entry is the UI manager's grandparent.
        GObj_datas = new GameObject[] { CS_player.gameObject, CS_uiManager.transform.parent.parent.gameObject,
                                        GameObject.FindWithTag("PlayerCam"), GameObject.FindWithTag("SoundCenter"),
                                        GameObject.FindWithTag("SpawnCenter"), GameObject.FindWithTag("JoyStick_move") };

        // The jewel count is read once here, not per slot, because all slots share it.
        UIManager.CharAbillity_Jewel = PlayerPrefs.GetInt("SM_Jewel", 0);

        // Runs the title path once at startup: GOTitle goes to the player, then play time is
        // recorded and PlayerPrefs is saved.
        SettingData_Enable(false);
    }

    //true : 게임 시작 (선택한 슬롯 적용) , false : 타이틀로 (PlayerControl.GOTitle 이 끈다)
    public void SettingData_Enable(bool is_enable)
    {
        if (is_enable)
        {
            foreach (GameObject _GObj in GObj_datas)
            {
                _GObj.SetActive(true);
            }
            StartCoroutine(PlayerInfo_Load());
        }
        else
        {
            CS_player.SendMessage("GOTitle");
            Record_LastPlayTime();
            // Save flushes everything written since the last save, including the jewel count set
            // by Record_PlayerInfo_Jewel.
            PlayerPrefs.Save();
        }
    }

    //슬롯 적용 : 다시 켜진 오브젝트들의 Start 다음 프레임
    IEnumerator PlayerInfo_Load()
    {
        yield return null;

        // The slot is read after the wait, so it is whatever SelectPlayerNumber holds one frame
        // after the start.
        int _slot = SelectPlayerNumber;

        CS_itemEffect.LoadItemInfo_start_Init();

        // The saved SkillType is an offset from Skill_Fire: a saved 1 gives 15 + 1 = 16,
        // Skill_Ice. A slot with no key reads 0 and gets Skill_Fire.
        CS_uiManager.SkillTreeSetting((UISkillType)((int)UISkillType.Skill_Fire + Get_RecordPlayerInfo(_slot, SM_SaveList.SkillType)));
        CS_uiManager.Skill_Init_start();

        CS_uiManager.CharAbility_LV = Get_RecordPlayerInfo(_slot, SM_SaveList.LV);
        CS_uiManager.CharEnergy_EXP = Get_RecordPlayerInfo(_slot, SM_SaveList.Exp);
        CS_uiManager.CharSkillPoint = Get_RecordPlayerInfo(_slot, SM_SaveList.SkillPoint);
        CS_uiManager.CharAbility_Gold = Get_RecordPlayerInfo(_slot, SM_SaveList.Gold);
        CS_uiManager.CharAbillity_AddBag = Get_RecordPlayerInfo(_slot, SM_SaveList.AddBag);
        CS_uiManager.CharAbillity_ADViewCount = Get_RecordPlayerInfo(_slot, SM_SaveList.ADViewCount);
        CS_uiManager.LastHaveSeen = Get_RecordPlayerInfo(_slot, SM_SaveList.LastSceneIndex);
        CS_uiManager.DeathCount = Get_RecordPlayerInfo(_slot, SM_SaveList.DeathCount);
        CS_uiManager.PotionCenter_Init(UIUpdateType.HP, Get_RecordPlayerInfo(_slot, SM_SaveList.PotionHP));
        CS_uiManager.PotionCenter_Init(UIUpdateType.MP, Get_RecordPlayerInfo(_slot, SM_SaveList.PotionMP));
        CS_uiManager.Jewel_View();

        CS_uiManager.Skill_Active_init(UISkillType.Skill_1);
        CS_uiManager.Skill_Active_init(UISkillType.Skill_2);
        CS_uiManager.Skill_Active_init(UISkillType.Skill_3);

        // Skill levels are stored in keys Skill_0 to Skill_13, and only levels above 0 are
        // applied. A new character has Skill_0 and Skill_2 at 1, so BaseSkill_1 and BaseSkill_2
        // are upgraded to 1.
        for (int i = 0; i < (int)UISkillType.Skill_14_Max; i++)
        {
            int _lv = PlayerPrefs.GetInt(Str_Key(_slot, "Skill_" + i), 0);
            if (_lv > 0)
            {
                CS_uiManager.SkillUpgrade_start((UISkillType)i, _lv);
            }
        }
        CS_uiManager.Skill_Upgrade_start_LastCheck();

        //경험치, HP/MP 바, 자연회복 시작 후 CharItem_Load
        CS_uiManager.InfoSet_CharEXP_Error();
        Record_LastPlayTime();

        CS_player.MoveScene(SceneType.Home_Town, false);
    }

    public bool IS_SaveFileCheeck(int i_slot)
    {
        return PlayerPrefs.GetInt(Str_Key(i_slot, "Exist"), 0) == 1;
    }

    //새 캐릭터 : SelectPlayerNumber 슬롯에 저장
    public void newCharSave(int i_charType)
    {
        int _slot = SelectPlayerNumber;
        // Clearing first removes every key a deleted character may have left, so the new character
        // starts from defaults of 0.
        Slot_Clear(_slot);

        // Exist is written before Record_LastPlayTime, which would otherwise skip this slot.
        PlayerPrefs.SetInt(Str_Key(_slot, "Exist"), 1);
        PlayerPrefs.SetInt(Str_Key(_slot, SM_SaveList.SkillType.ToString()), i_charType);
        PlayerPrefs.SetInt(Str_Key(_slot, SM_SaveList.LV.ToString()), 1);
        PlayerPrefs.SetInt(Str_Key(_slot, "Skill_0"), 1);
        PlayerPrefs.SetInt(Str_Key(_slot, "Skill_2"), 1);
        Record_LastPlayTime();
        PlayerPrefs.Save();
    }

    public void Delete_PlayerInfo(int i_slot)
    {
        Slot_Clear(i_slot);
        PlayerPrefs.Save();
    }

    public int Get_RecordPlayerInfo(int i_slot, SM_SaveList _type)
    {
        return PlayerPrefs.GetInt(Str_Key(i_slot, _type.ToString()), 0);
    }

    public string Get_RecordPlayerInfo_lastPlayTime(int i_slot)
    {
        return PlayerPrefs.GetString(Str_Key(i_slot, "LastPlayTime"), "");
    }

    public void Record_PlayerInfo(int i_slot, SM_SaveList _type, int i_subIndex, int i_value)
    {
        // Only created slots are written. The slot is passed in explicitly rather than taken from
        // SelectPlayerNumber.
        if (!IS_SaveFileCheeck(i_slot)) return;

        PlayerPrefs.SetInt(Str_Key(i_slot, _type.ToString()), i_value);
    }

    //보석은 계정 공용
    public void Record_PlayerInfo_Jewel(int i_jewel)
    {
        PlayerPrefs.SetInt("SM_Jewel", i_jewel);
    }

    public void SkillList_Save(int i_skillIndex, int i_skillLV)
    {
        Record_Slot("Skill_" + i_skillIndex, i_skillLV);
    }

    //아이템 {종류, 등급, 번호} 는 한 값으로 저장
    public void InventoryList_Save(int i_invenIndex, int[] i_itemInfo)
    {
        // The item {4, 1, 7} is stored as 4*10000 + 1*100 + 7 = 40107.
        Record_Slot("Inv_" + i_invenIndex, Item_Code(i_itemInfo));
    }

    public void InventoryList_SaveSort(int i_oldIndex, int i_newIndex)
    {
        // Without this guard, the copy below would land on the same key, and the DeleteKey after
        // it would erase the item.
        if (i_oldIndex == i_newIndex) return;

        // A missing old key copies as 0, the empty item code.
        Record_Slot("Inv_" + i_newIndex, PlayerPrefs.GetInt(Str_Key(SelectPlayerNumber, "Inv_" + i_oldIndex), 0));
        PlayerPrefs.DeleteKey(Str_Key(SelectPlayerNumber, "Inv_" + i_oldIndex));
    }

    public void InventoryList_Delete(int i_invenIndex)
    {
        // Deletes without the Exist check that the save calls go through.
        PlayerPrefs.DeleteKey(Str_Key(SelectPlayerNumber, "Inv_" + i_invenIndex));
    }

    public void EquipItem_Save(int i_equipSlot, int[] i_itemInfo)
    {
        Record_Slot("Equip_" + i_equipSlot, Item_Code(i_itemInfo));
    }

    //아이템 불러오기 (InfoSet_CharEXP_Error 마지막)
    public void CharItem_Load()
    {
        int _slot = SelectPlayerNumber;
        if (!IS_SaveFileCheeck(_slot)) return;

        //불러오면서 다시 저장되므로 먼저 읽어두고 지움
        int[] _inven = new int[i_inventorySaveMax];
        for (int i = 0; i < _inven.Length; i++)
        {
            _inven[i] = PlayerPrefs.GetInt(Str_Key(_slot, "Inv_" + i), 0);
            PlayerPrefs.DeleteKey(Str_Key(_slot, "Inv_" + i));
        }
        // Equip keys are only read, not deleted, unlike the inventory keys above.
        int[] _equip = new int[3];
        for (int i = 0; i < _equip.Length; i++)
        {
            _equip[i] = PlayerPrefs.GetInt(Str_Key(_slot, "Equip_" + i), 0);
        }

        CS_itemEffect.LoadItemInfo_start_Init();

        foreach (int _code in _inven)
        {
            // Code / 10000 is the item type. Item_RING is 3, so codes under 30000 (empty, gold,
            // potions) are skipped, while 40107 loads a staff.
            if (_code / 10000 >= (int)ItemType.Item_RING)
            {
                CS_itemEffect.LoadItemInfo(Item_Info(_code));
            }
        }
        for (int i = 0; i < _equip.Length; i++)
        {
            if (_equip[i] / 10000 >= (int)ItemType.Item_RING)
            {
                // The equip slot index i goes with the decoded {type, grade, number}.
                CS_itemEffect.LoadItemInfo_EQUIP(i, Item_Info(_equip[i]));
            }
        }
    }

    string Str_Key(int i_slot, string Str_name)
    {
        // Slot 2 and LV give "SM_2_LV".
        return "SM_" + i_slot + "_" + Str_name;
    }

    //플레이 중인 슬롯에만 기록
    void Record_Slot(string Str_name, int i_value)
    {
        if (!IS_SaveFileCheeck(SelectPlayerNumber)) return;

        PlayerPrefs.SetInt(Str_Key(SelectPlayerNumber, Str_name), i_value);
    }

    void Record_LastPlayTime()
    {
        if (!IS_SaveFileCheeck(SelectPlayerNumber)) return;

        // Local time, formatted as year.month.day hour:minute.
        PlayerPrefs.SetString(Str_Key(SelectPlayerNumber, "LastPlayTime"), System.DateTime.Now.ToString("yyyy.MM.dd HH:mm"));
    }

    void Slot_Clear(int i_slot)
    {
        PlayerPrefs.DeleteKey(Str_Key(i_slot, "Exist"));
        PlayerPrefs.DeleteKey(Str_Key(i_slot, "LastPlayTime"));
        // These enum names match the keys that Get_RecordPlayerInfo and Record_PlayerInfo build
        // with ToString, so every saved stat is removed.
        foreach (string _name in System.Enum.GetNames(typeof(SM_SaveList)))
        {
            PlayerPrefs.DeleteKey(Str_Key(i_slot, _name));
        }
        for (int i = 0; i < (int)UISkillType.Skill_14_Max; i++)
        {
            PlayerPrefs.DeleteKey(Str_Key(i_slot, "Skill_" + i));
        }
        for (int i = 0; i < i_inventorySaveMax; i++)
        {
            PlayerPrefs.DeleteKey(Str_Key(i_slot, "Inv_" + i));
        }
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.DeleteKey(Str_Key(i_slot, "Equip_" + i));
        }
    }

    int Item_Code(int[] i_itemInfo)
    {
        // The encoding round-trips only while grade and number stay within 0..99 and no field is
        // negative.
        return i_itemInfo[0] * 10000 + i_itemInfo[1] * 100 + i_itemInfo[2];
    }

    int[] Item_Info(int i_code)
    {
        // Reverses Item_Code: 40107 gives {4, 1, 7}.
        return new int[] { i_code / 10000, i_code / 100 % 100, i_code % 100 };
    }
}
