using UnityEngine;

public class NPC_Store : Root_Common
{
    public int StoreMaxSize() { return 7; }
    public void GetItem_Info(ItemType _type, int i_index, int i_itemIndex) { }
    public void CurItemSelect_(int i_index) { }
}
