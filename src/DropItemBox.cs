/*
 * A pooled item box dropped by monsters. Order places it and records an item type, a grade and an
 * index that ItemEffect derives from them. When the player touches a live box and the inventory
 * has room, ring, staff and amulet items go into the inventory, and the box returns itself to the
 * SpawnManager pool. Manager references are looked up by tag in Start, Order, the trigger and
 * Rest, so whichever of these runs first fills them in.
 */
using UnityEngine;

public class DropItemBox : Root_Common {

    //--- DropItemBox :: 몬스터(정예, 보스) 사망시 드롭 아이템 상자

    private SpawnManager CS_spawnMaster;
    private ItemEffect CS_itemEffect;
    private UIManager CS_uiManager;
    /// <summary>
    /// Set true by Order and false on pickup, so a box ignores contact until it is ordered again.
    /// </summary>
    private bool is_live;

    private GameObject GObj_this;

    private int i_randomMin = 0;
    private int i_randomMax = 100;

    /// <summary>
    /// Type, grade and index are public, so other components can read the pending item.
    /// </summary>
    public ItemType CurItemType;
    public ItemGrade CurItemGrade;
    public int i_itemTypeIndex;

    void Start()
    {
        if (CS_spawnMaster == null)
        {
            CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_itemEffect == null)
        {
            CS_itemEffect = GameObject.FindWithTag("Player_").GetComponent<ItemEffect>();
        }
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        if (GObj_this == null)
        {
            GObj_this = gameObject;
        }
    }

    public void Order(Vector3 Vec3_spawnPos, ItemType _type, ItemGrade _grade)
    {
        if (CS_itemEffect == null)
        {
            CS_itemEffect = GameObject.FindWithTag("Player_").GetComponent<ItemEffect>();
        }
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }

        is_live = true;
        transform.position = Vec3_spawnPos;
        CurItemType = _type;
        CurItemGrade = _grade;
        // The index is resolved once at placement and passed unchanged to GetInventory_Item on
        // pickup.
        i_itemTypeIndex = CS_itemEffect.GetItemIndex(CurItemType, CurItemGrade);
    }

    void OnTriggerEnter(Collider other)
    {
        if (is_live && other.CompareTag("Player_"))
        {
            
            if (CS_itemEffect == null)
            {
                CS_itemEffect = GameObject.FindWithTag("Player_").GetComponent<ItemEffect>();
            }
            if (CS_uiManager == null)
            {
                CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
            }
            //--- 인벤토리 꽉차면 리턴
            int i_check = 9;

            // The inventory limit is 9, or 18 when the CharAbillity_AddBag flag equals 1.
            if (CS_uiManager.CharAbillity_AddBag == 1)
            {
                i_check = 18;
            }
            // A box is refused when count + 1 reaches the limit. With a limit of 9, it is taken
            // only while the inventory holds 7 or fewer items. A refused box stays live, so
            // touching it again after space is freed picks it up.
            if ((CS_itemEffect.InventoryItemCount() + 1) >= i_check)
            {
                return;
            }

            // Cleared before Rest so that overlapping trigger calls cannot collect the same box
            // twice.
            is_live = false;
            Rest();
            
        }
    }

    private void Rest()
    {
        if (CS_spawnMaster == null)
        {
            CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_itemEffect == null)
        {
            CS_itemEffect = GameObject.FindWithTag("Player_").GetComponent<ItemEffect>();
        }

        // Any other item type is only returned to the pool, with nothing added.
        if (CurItemType == ItemType.Item_RING || CurItemType == ItemType.Item_STAFF || CurItemType == ItemType.Item_AMULET)
        {
            CS_itemEffect.GetInventory_Item(CurItemType, CurItemGrade, i_itemTypeIndex);
        }
        // The box goes back to the pool under the DropItemBox spawn list entry.
        CS_spawnMaster.RestItem(SpawnList.DropItemBox, GObj_this);
    }


}
