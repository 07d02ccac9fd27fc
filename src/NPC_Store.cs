/*
 * Store window with a fixed row of item slots. Awake takes every slot from a pool at once and lays
 * them out. Each time the window opens, OnEnable hides the selection marker, shows a price of 0
 * and asks the player's ItemEffect to set up the store items. GetItem_Info fills one slot's type
 * and image, CurItemSelect_ picks a slot and shows its price, and StoreBtn_Buy buys the selected
 * slot.
 */
using UnityEngine;

public class NPC_Store : Root_Common
{
    public int i_storeSize = 7;         // HP, MP 포션 + 장비 5칸
    public Transform Trans_items;       // 슬롯 프리팹 (UI_Items)
    public GameObject GObj_sub;         // 슬롯 부모
    public UISprite UI_select;          // 선택 표시
    public Inventory CS_inventory;      // 아이템 이미지 이름
    public int i_selectIndex;

    Memory_Pool Pool_items;
    UI_Items[] CS_items;
    ItemType[] _itemTypes;
    ItemEffect CS_itemEffect;
    UIManager CS_uiManager;

    void Awake()
    {
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }

        Pool_items = new Memory_Pool();
        // The pool holds exactly StoreMaxSize copies, the same count the loop below takes, so
        // every Newitem here finds a free copy.
        Pool_items.Create(Trans_items.gameObject, StoreMaxSize(), GObj_sub.transform);

        CS_items = new UI_Items[StoreMaxSize()];
        _itemTypes = new ItemType[StoreMaxSize()];
        for (int i = 0; i < StoreMaxSize(); i++)
        {
            GameObject obj_item = Pool_items.Newitem();
            CS_items[i] = obj_item.GetComponent<UI_Items>();
            CS_items[i].Set_ItemIndex(i, false);
            // Slots sit 200 apart on x: slot 3 is at (600, 0, -10).
            obj_item.transform.localPosition = XYZ(200 * i, 0, -10);
            obj_item.transform.localScale = Vector3.one;
        }
    }

    void OnEnable()
    {
        if (CS_itemEffect == null)
        {
            CS_itemEffect = GameObject.FindWithTag("Player_").GetComponent<ItemEffect>();
        }

        UI_select.enabled = false;
        CS_uiManager.Store_PriceView(true, 0);
        CS_itemEffect.Call_StoreItemSetting();
    }

    public int StoreMaxSize()
    {
        return i_storeSize;
    }

    public void GetItem_Info(ItemType _type, int i_index, int i_itemIndex)
    {
        _itemTypes[i_index] = _type;
        CS_items[i_index].Set_ItemInfo(_type, CS_inventory.Search_ItemName(_type, i_index, i_itemIndex));
    }

    public void CurItemSelect_(int i_index)
    {
        int itemCount = CS_itemEffect.StoreItemCount();
        // A negative count or an index above it hides the marker and shows 0. i_selectIndex keeps
        // its previous value, and StoreBtn_Buy still uses it.
        if (itemCount < 0 || i_index > itemCount)
        {
            UI_select.enabled = false;
            CS_uiManager.Store_PriceView(true, 0);
            return;
        }

        i_selectIndex = i_index;
        UI_select.transform.localPosition = CS_items[i_index].transform.localPosition;
        UI_select.enabled = true;

        CS_uiManager.Store_PriceView(true, CS_itemEffect.ItemPrice(true, i_selectIndex));
    }

    //구매 버튼 : 장비는 가방에 자리가 있을 때, 골드가 충분하면 구매
    public void StoreBtn_Buy()
    {
        ItemType _type = _itemTypes[i_selectIndex];
        // Potions skip the bag check. Equipment needs InventoryItemCount() + 1 to stay below
        // InventoryMaxSize(), so with a maximum of 18, holding 17 items already blocks a purchase.
        if (_type != ItemType.Item_Potion_HP && _type != ItemType.Item_Potion_MP
            && CS_itemEffect.InventoryItemCount() + 1 >= CS_inventory.InventoryMaxSize())
        {
            return;
        }

        // Clac_ItemPrice decides whether the purchase goes ahead; StoreBuy runs only when it
        // returns true.
        if (CS_itemEffect.Clac_ItemPrice(true, i_selectIndex))
        {
            CS_itemEffect.StoreBuy(i_selectIndex);
        }
    }
}
