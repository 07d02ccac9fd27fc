using UnityEngine;

public class UI_Items : Root_Common
{
    public void Set_ItemIndex(int i_index, bool is_inventory) { }
    public void Set_ItemInfo(ItemType _type, string Str_name) { }
    public void Set_ItemInfo_startInit() { }
}
