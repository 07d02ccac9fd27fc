/*
 * A slot image that shows an item sprite and, on click, passes its slot index to the Inventory or
 * NPC_Store found by tag, whichever Set_ItemIndex chose.
 */
using UnityEngine;

public class UI_Items : Root_Common
{
    public UISprite UI_item;    // 아이템 이미지

    int i_index = -1;           // 슬롯 번호 (장착 슬롯은 -1)
    bool is_inventory;          // true 인벤토리, false 상점

    public void Set_ItemIndex(int i_index, bool is_inventory)
    {
        this.i_index = i_index;
        this.is_inventory = is_inventory;
    }

    //빈칸(Item_Gold)은 이미지 끄기
    public void Set_ItemInfo(ItemType _type, string Str_name)
    {
        UI_item.spriteName = Str_name;
        // Hidden for Item_Gold or a null name, the pair Set_ItemInfo_startInit passes.
        UI_item.enabled = (_type != ItemType.Item_Gold && Str_name != null);
    }

    public void Set_ItemInfo_startInit()
    {
        Set_ItemInfo(ItemType.Item_Gold, null);
    }

    //선택 : 주인 창에 알림
    void OnClick()
    {
        // Still -1 until Set_ItemIndex is called, so such a slot ignores clicks.
        if (i_index < 0) return;

        if (is_inventory)
        {
            GameObject.FindWithTag("Inventory_root").GetComponent<Inventory>().CurItemSelect_(i_index);
        }
        else
        {
            GameObject.FindWithTag("Store_root").GetComponent<NPC_Store>().CurItemSelect_(i_index);
        }
    }
}
