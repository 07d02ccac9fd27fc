using UnityEngine;

public class PlayerInfo : Root_Common
{
    public int SelectPlayerNumber { get; set; }
    public void Start_SettingData() { }
    public void SettingData_Enable(bool is_enable) { }
    public bool IS_SaveFileCheeck(int i_slot) { return false; }
    public void newCharSave(int i_charType) { }
    public void Delete_PlayerInfo(int i_slot) { }
    public int Get_RecordPlayerInfo(int i_slot, SM_SaveList _type) { return 0; }
    public string Get_RecordPlayerInfo_lastPlayTime(int i_slot) { return ""; }
    public void Record_PlayerInfo(int i_slot, SM_SaveList _type, int i_subIndex, int i_value) { }
    public void Record_PlayerInfo_Jewel(int i_jewel) { }
    public void SkillList_Save(int i_skillIndex, int i_skillLV) { }
    public void InventoryList_Save(int i_invenIndex, int[] i_itemInfo) { }
    public void InventoryList_SaveSort(int i_oldIndex, int i_newIndex) { }
    public void InventoryList_Delete(int i_invenIndex) { }
    public void EquipItem_Save(int i_equipSlot, int[] i_itemInfo) { }
    public void CharItem_Load() { }
}
