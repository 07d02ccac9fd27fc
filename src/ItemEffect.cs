/*
 * Keeps the player's inventory, three equipped-item slots and an NPC shop list as in-memory
 * records, and turns each equipped item into stat changes on the UI manager. Adding, deleting,
 * equipping or buying edits list_Inventory or list_Store and renumbers slot numbers so they run 0,
 * 1, 2 in list order. Each change is mirrored into the PlayerInfo save lists when that manager
 * exists, and every slot is then repainted through Call_InvntorySetting or Call_StoreItemSetting.
 * Shop stock comes from weighted kind and grade tables, and each item index is drawn inside its
 * grade band. Awake has to run first, because it fills the weight and band tables that every roll,
 * ability lookup and price lookup reads.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemEffect : Root_Common{
    
    /// <summary>
    /// Weights for the three equipment kinds a shop roll can pick. StoreItemPercent_Init fills them
    /// with a total of 100, and ItemTypeCheck turns a roll into the position 0, 1 or 2.
    /// </summary>
    private int[] i_itemTypePercent;
    /// <summary>
    /// Weights for the three grades a shop roll can pick, filled as 65, 28 and 7. GradeCheck turns
    /// a roll into a position, and that position is cast straight to ItemGrade.
    /// </summary>
    private int[] i_itemGradePercent;
    /// <summary>
    /// Upper item index of each ring grade band, in grade order. GetItemIndex draws inside a band
    /// and Setting_ItemAbility uses the same bounds to choose an ability table, so these values and
    /// the ring ability and price tables have to change together.
    /// </summary>
    private int[] i_index_Ring;
    /// <summary>
    /// Staff grade band bounds, read the same way as i_index_Ring; the staff ability tables cover 0
    /// to 26, 27 to 45 and 46 to 57 to match them.
    /// </summary>
    private int[] i_index_Staff;
    /// <summary>
    /// Amulet grade band bounds; the amulet ability tables cover 0 to 21, 22 to 26 and 27 to 31 to
    /// match them.
    /// </summary>
    private int[] i_index_Amulet;

    /// <summary>
    /// Inventory UI that receives one call per slot. When left unassigned, SelectItem_reset and
    /// Call_InvntorySetting look it up by the "Inventory_root" tag. SET_ItemEquip and
    /// LoadItemInfo_start_Init use it without that lookup, so one of those two methods has to have
    /// run before them.
    /// </summary>
    public Inventory CS_inventory;
    /// <summary>
    /// Shop UI, looked up by the "Store_root" tag when null in SelectItem_reset_Store and
    /// Call_StoreItemSetting. StoreItemCount uses it with no lookup of its own.
    /// </summary>
    public NPC_Store CS_store;
    /// <summary>
    /// Found by the "UIManager" tag on first use in Setting_ItemAbility or Clac_ItemPrice. StoreBuy
    /// calls it with no lookup, so a potion purchase depends on one of those methods having run
    /// earlier.
    /// </summary>
    private UIManager CS_uiManager;
    /// <summary>
    /// Save store found in Awake by the "SuperManager" tag. Every save call below is skipped while
    /// it is null, so the in-memory lists keep working without it.
    /// </summary>
    private PlayerInfo CS_superManager;
    //아이템 리스트 생성
    List<InventoryItem> list_Inventory = new List<InventoryItem>();
    //아이템 상단창
    List<InventoryItem> list_Store = new List<InventoryItem>();

    /// <summary>
    /// Equipped amulet record. A record whose _type is Item_Gold counts as an empty slot in every
    /// check below. Because InventoryItem is a class, a SET_ record is the same object as the list
    /// entry it was taken from, not a copy.
    /// </summary>
    InventoryItem SET_Amulet = new InventoryItem();
    /// <summary>
    /// Equipped staff record; equipment slot number 1 stands for the staff in every UI, ability and
    /// save call.
    /// </summary>
    InventoryItem SET_Staff = new InventoryItem();
    /// <summary>
    /// Equipped ring record; equipment slot number 0 stands for the ring, and 2 for the amulet.
    /// </summary>
    InventoryItem SET_Ring = new InventoryItem();

    //아이템 구조체
    class InventoryItem
    {
        /// <summary>
        /// Item kind. Ring, staff and amulet are the kinds that can be equipped, deleted or moved
        /// from shop to inventory. Item_Gold marks an empty slot or blank UI cell.
        /// </summary>
        public ItemType _type;
        /// <summary>
        /// Grade value; its integer form selects a position in the i_index_ arrays inside
        /// GetItemIndex.
        /// </summary>
        public ItemGrade _grade;
        /// <summary>
        /// Index inside the kind's own table. It selects the bonus in the Setting_ItemAbility_
        /// methods and the price in the ItemPrice_ methods. Blank UI slots are sent index 0.
        /// </summary>
        public int i_itemIndex;
        /// <summary>
        /// Slot number the UI shows. The code keeps it equal to the record's position in its list,
        /// and the List.Insert in SET_ItemEquip depends on that match.
        /// </summary>
        public int i_inventoryCount;
    }

    //인벤토리에 아이템 정보 추가
    public void GetInventory_Item(ItemType _type, ItemGrade _grade, int i_index)
    {
        // Appends a record at the end of the inventory. Its slot is the count before adding, so
        // with three items in slots 0 to 2 the new one gets slot 3 and stays in line with its list
        // position.
        InventoryItem _item = new InventoryItem();
        //아이템 타입, 등급 생성
        _item._type = _type;       
        _item._grade = _grade;
        //아이템에 인덱스 배정
        _item.i_itemIndex = i_index;

        //아이템 인덱스는 순서대로 배치 후 구별되게 배치
        //e.g. {0: 낡은가락지,1: 시체의 가락지,...}
        //아이템 인벤토리배치 부여        
        _item.i_inventoryCount = list_Inventory.Count;
        
        list_Inventory.Add(_item);
       
        //착용 아이템 체크 리스트
        foreach (InventoryItem its in list_Inventory)
        {
        }

        // Repaints every slot and rewrites every save entry, which is how the new record reaches
        // both the UI and PlayerInfo.
        Call_InvntorySetting();
    }

    //아이템 삭제
    public void Set_ItemDelete(int i_curItemIndex) {
        // Deletes an equipment record chosen by slot number. OverLapItemCheck returns the live
        // list object, so Remove below drops exactly that entry.
        InventoryItem _item = OverLapItemCheck(i_curItemIndex);
        if (_item._type != ItemType.Item_RING && _item._type != ItemType.Item_STAFF && _item._type != ItemType.Item_AMULET)
        {
            // Potion kinds end the call here, so the selection, the slots and the save data stay
            // as they were.
            return;
        }
        else {
            //아이템 해당 리스트에서 삭제
            list_Inventory.Remove(_item);
            
            //아이템 저장정보 리스트 정렬
            if (CS_superManager != null)
            {
                // The save entry at the item's old slot is deleted first. ItemEQUIP_Sort(0) then
                // renumbers the remaining records and reports each old-to-new move to PlayerInfo,
                // after which the selection is reset and the slots are repainted.
                Save_Inventory(_item.i_inventoryCount);
            }
            
            //순서 재정렬
            ItemEQUIP_Sort(0);
            
            //삭제 후 아이템의 선택을 해제
            SelectItem_reset(i_curItemIndex);            
            
            //이펙트 다시 출력(최종 인벤토리 Slot 갱신)
            Call_InvntorySetting();
        }
    }
    //행동 취소후 다시 갱신
    void SelectItem_reset(int i_index) {
        // Picks the slot that stays selected after a record leaves the inventory, comparing
        // against the last valid slot from InventoryItemCount.
        if (CS_inventory == null)
        {
            CS_inventory = GameObject.FindWithTag("Inventory_root").
                       GetComponent<Inventory>();
        }
        int itemCount = InventoryItemCount();
        // When the final slot was removed, the old index now points past the end, so the selection
        // moves back one. With five items in slots 0 to 4, deleting slot 4 gives itemCount 3 and
        // i_index - 1 == 3, so slot 3 is selected.
        if (i_index - 1 == itemCount)
        {
            CS_inventory.CurItemSelect_(i_index - 1);
        }
        else if(itemCount < 0){
            // An empty inventory gives itemCount -1, and that value is passed on as the selected
            // slot.
            CS_inventory.CurItemSelect_(itemCount);
        }
        else
        {
            // Otherwise the same slot number stays selected. After the renumbering it holds the
            // item that followed the removed one: deleting slot 1 of five leaves slot 1 selected,
            // now holding the former slot 2 item.
            CS_inventory.CurItemSelect_(i_index);
        }
           
    }

    //아이템 착용
    public void SET_ItemEquip(int i_curItemIndex) { 
        // Swaps an inventory record into its equipment slot. The record equipped there before, if
        // any, takes over the freed inventory slot.
        InventoryItem _item = OverLapItemCheck(i_curItemIndex);
        if (_item._type != ItemType.Item_RING && _item._type != ItemType.Item_STAFF && _item._type != ItemType.Item_AMULET)
        {
            return;
        }
        else
        {
            //아이템 해당 리스트에서  삭제
            list_Inventory.Remove(_item);
            //아이템 저장정보 리스트 정렬
            if (CS_superManager != null)
            {
                // The save entry at the item's slot is deleted before the swap. Renumbering and
                // the repaint at the end rewrite the saved slots afterwards.
                Save_Inventory(_item.i_inventoryCount);
            }

            //리스트에 남아있던 정보를 준비
            InventoryItem _newItem = new InventoryItem(); 

            // Picks the currently equipped record of the same kind. _newItem then refers to that
            // object itself, so setting its slot number below changes the record SET_ held.
            switch (_item._type) {
                case ItemType.Item_RING:
                    _newItem = SET_Ring;

                    break;
                case ItemType.Item_STAFF:
                    _newItem = SET_Staff;

                    break;
                case ItemType.Item_AMULET:
                    _newItem = SET_Amulet; 

                    break;
                default:
                    break;
            }
           
            // An Item_Gold record means the equipment slot was empty, so nothing is put back and
            // the records after the freed slot move up. With slots 0 to 4 and the ring at slot 2,
            // ItemEQUIP_Sort(2) turns slots 3 and 4 into 2 and 3.
            if (_newItem._type != ItemType.Item_Gold)
            {
                
                //기존 착용 아이템 능력 제거
                if (_newItem._type == ItemType.Item_RING)
                {
                    // The old ring's bonuses are taken back with a wear value of -1 before the new
                    // ring is applied, so its bonuses are not counted alongside the new ring's.
                    Setting_ItemAbility(false, 0, _newItem.i_itemIndex);
                }
                else if (_newItem._type == ItemType.Item_STAFF)
                {
                    Setting_ItemAbility(false, 1, _newItem.i_itemIndex);
                }
                else if (_newItem._type == ItemType.Item_AMULET)
                {
                    Setting_ItemAbility(false, 2, _newItem.i_itemIndex);
                }
                //제거한 정보를 리스트 중앙에 삽입
                _newItem.i_inventoryCount = _item.i_inventoryCount;
                // The old record is inserted at the list position equal to the freed slot. This is
                // valid only while list positions and slot numbers match. For example, equipping
                // the ring in slot 2 over an equipped ring puts the old ring at position 2, and
                // ItemEQUIP_Sort(2) then leaves every number as it was.
                list_Inventory.Insert(_newItem.i_inventoryCount, _newItem);
            }

            //아이템 칸 번호 재정렬
            ItemEQUIP_Sort(_item.i_inventoryCount);

            //장비 착용
            switch (_item._type)
            {
                // The new ring becomes the equipped record, UI equipment slot 0 shows it, and its
                // bonuses are added with wear value +1.
                case ItemType.Item_RING:
                    SET_Ring = _item;
                    if (SET_Ring._type != ItemType.Item_Gold)
                    {
                        CS_inventory.Set_EquipItem_Info(SET_Ring._type, 0, SET_Ring.i_itemIndex);
                        Setting_ItemAbility(true, 0, SET_Ring.i_itemIndex);
                    }

                    break;
                case ItemType.Item_STAFF:
                    // A staff goes to equipment slot 1, following the same steps as the ring.
                    SET_Staff = _item;
                    if (SET_Staff._type != ItemType.Item_Gold)
                    {
                        CS_inventory.Set_EquipItem_Info(SET_Staff._type, 1, SET_Staff.i_itemIndex);
                        Setting_ItemAbility(true, 1, SET_Staff.i_itemIndex);
                    }

                    break;
                case ItemType.Item_AMULET:
                    // An amulet goes to equipment slot 2.
                    SET_Amulet = _item;
                    if (SET_Amulet._type != ItemType.Item_Gold)
                    {
                        CS_inventory.Set_EquipItem_Info(SET_Amulet._type, 2, SET_Amulet.i_itemIndex);
                        Setting_ItemAbility(true, 2, SET_Amulet.i_itemIndex);
                    }

                    break;
                default:
                    break;
            }

            // The repaint runs after the equipment change, so the Save_EQUIPItem call inside it
            // stores the new equipped records.
            Call_InvntorySetting();
        }        
    }

    //인벤토리 아이템 정렬 (착용아이템 고려)
    void ItemEQUIP_Sort(int i_startIndex) {       
        // Renumbers records from i_startIndex onward to consecutive numbers in list order, and
        // reports each old-to-new move to PlayerInfo before changing it. After slot 1 is removed
        // from slots 0 to 3, the list holds 0, 2, 3. A start of 0 turns them into 0, 1, 2 with the
        // moves 0 to 0, 2 to 1 and 3 to 2.
        int SortIndex = i_startIndex;
        foreach (InventoryItem _item in list_Inventory)
        {            
            // Records below the start keep their numbers. Because the counter begins at
            // i_startIndex, this assumes those earlier records are already numbered 0 to
            // i_startIndex - 1.
            if (_item.i_inventoryCount >= i_startIndex)
            {   
                //아이템 저장정보 리스트 정렬
                if (CS_superManager != null)
                {
                    CS_superManager.InventoryList_SaveSort(_item.i_inventoryCount, SortIndex);
                }

                _item.i_inventoryCount = SortIndex;
                SortIndex++;
            }
        }

        //정렬된 아이템리스트 재저장
        if (CS_superManager != null && list_Inventory.Count >= 0)
        {
            // After the shift, the save entry at the new count, which is the first position past
            // the last record, is deleted. With three records left, position 3 is deleted.
            Save_Inventory(list_Inventory.Count);
        }
    }




    //스테이지 종료시 초기인벤토리 작동-정보 받아옴
    public void LoadItemInfo(int[] i_itemInfo) {
        // Reads a saved record as {type, grade, index}, the layout Save_InventoryInfo writes, and
        // appends it as a new slot. Loading entries in order therefore rebuilds slots 0, 1, 2 and
        // so on.
        GetInventory_Item((ItemType)i_itemInfo[0], (ItemGrade)i_itemInfo[1], i_itemInfo[2]);
    }
    //다음 스테이지 시작시 초기화 작동-정보 초기화
    public void LoadItemInfo_start_Init() {
        //초기화
        list_Inventory = new List<InventoryItem>();

        //장비초기화
        if (SET_Ring._type != ItemType.Item_Gold)
        {
            // Each occupied equipment slot is cleared in the UI, its bonuses are taken back with
            // wear value -1, and it is marked Item_Gold so later checks treat it as empty. Empty
            // slots are skipped, so their bonuses are never subtracted.
            CS_inventory.Set_EquipItem_startInit(0);
            Setting_ItemAbility(false, 0, SET_Ring.i_itemIndex);
            SET_Ring._type = ItemType.Item_Gold;
        }
        if (SET_Staff._type != ItemType.Item_Gold)
        {
            // The staff uses equipment slot 1.
            CS_inventory.Set_EquipItem_startInit(1);
            Setting_ItemAbility(false, 1, SET_Staff.i_itemIndex);
            SET_Staff._type = ItemType.Item_Gold;
        }
        if (SET_Amulet._type != ItemType.Item_Gold)
        {
            // The amulet uses equipment slot 2. The shop list is also replaced below, so the next
            // Call_StoreItemSetting finds it empty and rolls new stock.
            CS_inventory.Set_EquipItem_startInit(2);
            Setting_ItemAbility(false, 2, SET_Amulet.i_itemIndex);
            SET_Amulet._type = ItemType.Item_Gold;
        }

        //상점 리스트 초기화
        list_Store = new List<InventoryItem>();
    }
    //다음 스테이지 시작시 장비가 남아있는 상태여서 장비가 수정될 때.
    public void LoadItemInfo_EQUIP(int i_inventoryIndex, int[] i_itemInfo)
    {
        // The saved record uses the same {type, grade, index} layout. i_inventoryIndex is not
        // read.
        SET_ItemEquip((ItemType)i_itemInfo[0], (ItemGrade)i_itemInfo[1], i_itemInfo[2]);
    }
    //장비의 능력을 세팅하기 위해 초기 함수 호출
    public void SET_ItemEquip(ItemType _type, ItemGrade _grade, int i_index) {
        // Builds an equipped record straight from saved values without passing through
        // list_Inventory. It does not take back the bonuses of a record already in that slot;
        // LoadItemInfo_start_Init is the method here that un-applies and empties the three slots.
        InventoryItem _item = new InventoryItem();
        _item._type = _type;
        _item._grade = _grade;
        _item.i_itemIndex = i_index;
        // Equipped records carry slot number 0. The number is read again only if the record is
        // swapped back into the inventory, where SET_ItemEquip(int) overwrites it with the freed
        // slot.
        _item.i_inventoryCount = 0;

        // Kinds other than ring, staff or amulet leave the equipment as it is but still lead to
        // the repaint below.
        switch (_item._type)
        {
            case ItemType.Item_RING:
                SET_Ring = _item;

                if (SET_Ring._type != ItemType.Item_Gold)
                {
                    CS_inventory.Set_EquipItem_Info(SET_Ring._type, 0, SET_Ring.i_itemIndex);
                    Setting_ItemAbility(true, 0, SET_Ring.i_itemIndex);
                }

                break;
            case ItemType.Item_STAFF:
                SET_Staff = _item;

                if (SET_Staff._type != ItemType.Item_Gold)
                {
                    CS_inventory.Set_EquipItem_Info(SET_Staff._type, 1, SET_Staff.i_itemIndex);
                    Setting_ItemAbility(true, 1, SET_Staff.i_itemIndex);
                }

                break;
            case ItemType.Item_AMULET:
                SET_Amulet = _item;

                if (SET_Amulet._type != ItemType.Item_Gold)
                {
                    CS_inventory.Set_EquipItem_Info(SET_Amulet._type, 2, SET_Amulet.i_itemIndex);
                    Setting_ItemAbility(true, 2, SET_Amulet.i_itemIndex);
                }

                break;
            default:
                break;
        }

        // Repainting here also saves the new equipped record through Save_EQUIPItem when
        // PlayerInfo exists.
        Call_InvntorySetting();
    }

    
    //아이템 정보 UI로 보내기
    public void Call_InvntorySetting() {
        // Sends every inventory record to the UI by slot, stores each record and the equipped
        // records in PlayerInfo, then blanks the remaining UI slots.
        if (CS_inventory == null)
        {
            CS_inventory = GameObject.FindWithTag("Inventory_root").
                       GetComponent<Inventory>();
        }

        foreach (InventoryItem _item in list_Inventory)
        {
            // UI slot i_inventoryCount receives the record's kind and item index.
            CS_inventory.GetItem_Info(_item._type, _item.i_inventoryCount, _item.i_itemIndex);
            if (CS_superManager != null)
            {
                // Each record is saved under its own slot number as {type, grade, index}.
                Save_InventoryInfo(_item);
            }
        }
        //착용 장비 저장
        if (CS_superManager != null)
        {
            Save_EQUIPItem();
        }

        
        
        //빈 슬롯 채우는 곳
        InventoryItem _none = new InventoryItem();
        _none._type = ItemType.Item_Gold;
        // Empty UI slots get the Item_Gold kind and index 0. With 4 records and an
        // InventoryMaxSize of 12, slots 4 to 11 are blanked, and with 12 or more records the loop
        // does nothing.
        for (int i = list_Inventory.Count; i < CS_inventory.InventoryMaxSize(); i++) {            
            
            CS_inventory.GetItem_Info(_none._type, i, 0);
        }

    }

    //인벤토리 정보 저장
    void Save_InventoryInfo(InventoryItem _saveInfo) {       
        // Packs a record as {type, grade, index} integers, the layout that LoadItemInfo and
        // LoadItemInfo_EQUIP read back.
        int[] i_saveItemInfo = new int[3]{(int)_saveInfo._type,
                                          (int)_saveInfo._grade,
                                          _saveInfo.i_itemIndex};

        CS_superManager.InventoryList_Save(_saveInfo.i_inventoryCount, i_saveItemInfo);
    }

    void Save_EQUIPItem() {
        // One array instance is refilled and passed for each equipment slot (0 ring, 1 staff, 2
        // amulet). Slots marked Item_Gold are skipped, so nothing is written for them.
        int[] i_saveArray = new int[3];
        if (SET_Ring._type != ItemType.Item_Gold)
        {
            i_saveArray[0] = (int)SET_Ring._type;
            i_saveArray[1] = (int)SET_Ring._grade;
            i_saveArray[2] = SET_Ring.i_itemIndex;

            CS_superManager.EquipItem_Save(0, i_saveArray);

        }
        if (SET_Staff._type != ItemType.Item_Gold)
        {
            i_saveArray[0] = (int)SET_Staff._type;
            i_saveArray[1] = (int)SET_Staff._grade;
            i_saveArray[2] = SET_Staff.i_itemIndex;

            CS_superManager.EquipItem_Save(1, i_saveArray);

        }
        if (SET_Amulet._type != ItemType.Item_Gold)
        {
            i_saveArray[0] = (int)SET_Amulet._type;
            i_saveArray[1] = (int)SET_Amulet._grade;
            i_saveArray[2] = SET_Amulet.i_itemIndex;

            CS_superManager.EquipItem_Save(2, i_saveArray);

        }
    }

    //인벤토리 저장된 정보 리스트에서 삭제
    void Save_Inventory(int i_index) {
        // Deletes the PlayerInfo inventory entry at i_index, and does nothing while no PlayerInfo
        // was found.
        if (CS_superManager != null)
        {
            CS_superManager.InventoryList_Delete(i_index);
        }
    }


    //인벤토리 상단 UI 렌더링 동기화
    public int InventoryItemCount()
    {
        // Returns the last valid slot number rather than the count: five items give 4 and an empty
        // inventory gives -1.
        return list_Inventory.Count - 1;
    }
    
    //UI Script에서 각 아이템 정보 받아옴
    InventoryItem OverLapItemCheck(int i_index) {
        // Searches for the record whose slot number equals i_index and returns the first match as
        // the live list object, so changes to it change the list entry. With no match, the caller
        // gets a fresh record with default field values that belongs to no list.
        InventoryItem returnItem = new InventoryItem();
        foreach (InventoryItem _overLapCk in list_Inventory) {
            if (_overLapCk.i_inventoryCount == i_index) {
                returnItem = _overLapCk;
                break;
            }
        }
        return returnItem;
    }   
    

    public void StoreBuy(int i_itemIndex) {
        // Handles a purchase from shop slot i_itemIndex. Gold is not changed here; Clac_ItemPrice
        // is the separate pricing call.
        InventoryItem returnItem = OverLapItemCheck_Store(i_itemIndex);

        //포션 즉시 대비
        if (returnItem._type == ItemType.Item_Potion_HP)
        {
            // A potion applies one unit through the UI manager and stays in the shop list, because
            // the equipment check below returns for potion kinds.
            CS_uiManager.PotionCenter(true, UIUpdateType.HP, 1);
        }
        else if (returnItem._type == ItemType.Item_Potion_MP)
        {
            CS_uiManager.PotionCenter(true, UIUpdateType.MP, 1);
        }

        //장비구입
        if (returnItem._type != ItemType.Item_RING && returnItem._type != ItemType.Item_STAFF && returnItem._type != ItemType.Item_AMULET)
        {
            // Only equipment leaves the shop. It is removed from list_Store, the shop is
            // renumbered from 0, the selection is reset and the shop repainted, and then the item
            // is appended to the inventory through GetInventory_Item.
            return;
        }
        else
        {
            //아이템 해당 상점 리스트에서 삭제
            list_Store.Remove(returnItem);

            //상점 리스트 마지막 칸 재정렬
            ItemEQUIP_Sort_Store(0);

            //상점 상단 선택값 다시돌림
            SelectItem_reset_Store(i_itemIndex);
            //최종 상점 Slot에 정보 전달
            Call_StoreItemSetting();

            //인벤토리에 넣어주기            
            GetInventory_Item(returnItem._type, returnItem._grade, returnItem.i_itemIndex);
        }
    }


    //상점 아이템 정렬
    void ItemEQUIP_Sort_Store(int i_startIndex) {
        // Same renumbering as ItemEQUIP_Sort, applied to the shop list with no save calls.
        // Removing slot 3 from seven records leaves 0, 1, 2, 4, 5, 6, which become 0 through 5.
        int SortIndex = i_startIndex;

        foreach (InventoryItem _item in list_Store)
        {
            if (_item.i_inventoryCount >= i_startIndex)
            {
                _item.i_inventoryCount = SortIndex;
                SortIndex++;
            }
        }
    }
    //행동 취소후 다시 갱신
    void SelectItem_reset_Store(int i_index)
    {
        // Shop counterpart of SelectItem_reset, keeping or moving back the selected shop slot
        // after a purchase.
        if (CS_store == null)
        {
            CS_store = GameObject.FindWithTag("Store_root").
                       GetComponent<NPC_Store>();
        }

        // StoreItemCount can restock as a side effect. When exactly two records are left, it
        // appends new stock before returning, so itemCount here is still 1 even though the list
        // has grown. A removed slot 2 then moves the selection to 1.
        int itemCount = StoreItemCount();
        if (i_index - 1 == itemCount)
        {
            CS_store.CurItemSelect_(i_index - 1);
        }
        else if (itemCount < 0)
        {
            // An empty shop yields -1 as the selection.
            CS_store.CurItemSelect_(itemCount);
        }
        else
        {
            CS_store.CurItemSelect_(i_index);
        }

    }



    //상점기능 리스트 구현
    public void StoreItemList_Init(int i_listMaxCount) {

        // Builds the first stock: slot 0 is an HP potion, slot 1 an MP potion, and every later
        // slot gets a weighted random equipment kind and grade.
        int i_typeIndex = 0;
        // Stays 0 for the two potion rows, because they come from the first two passes, so potions
        // are stored with grade value 0.
        int i_gradeIndex = 0;
        
        for (int i = 0; i < i_listMaxCount; i++)
        {
            //개수 제한에 필요한 상점 구성부분 HP, MP 고정
            switch (i) {
                case 0:
                    i_typeIndex = (int)ItemType.Item_Potion_HP;
                break;
                case 1:
                    i_typeIndex = (int)ItemType.Item_Potion_MP;
                break;
                // The kind roll passes the weight total (34 + 34 + 32 = 100) to iRand and maps the
                // result through ItemTypeCheck to 0, 1 or 2. The grade roll does the same with 65
                // + 28 + 7 = 100 through GradeCheck.
                default:
                //타입정리
                i_typeIndex = ItemTypeCheck(iRand(i_itemTypePercent[0] + i_itemTypePercent[1] + i_itemTypePercent[2]));
                //등급정리
                i_gradeIndex = GradeCheck(iRand(i_itemGradePercent[0] + i_itemGradePercent[1] + i_itemGradePercent[2]));

                //장비인지 확인 POTION!
                switch ((ItemType_WearItem)i_typeIndex) {
                    // ItemTypeCheck's 0, 1 or 2 is read as an ItemType_WearItem value and
                    // translated to the matching ItemType value before the record is stored.
                    case ItemType_WearItem.Item_RING:
                        i_typeIndex = (int)ItemType.Item_RING;
                        break;
                    case ItemType_WearItem.Item_STAFF:
                        i_typeIndex = (int)ItemType.Item_STAFF;
                        break;
                    case ItemType_WearItem.Item_AMULET:
                        i_typeIndex = (int)ItemType.Item_AMULET;
                        break;
                    // A value with no equipment match keeps its raw number as the ItemType.
                    default:
                        break;
                }
                break;

            }
            
            //정보 확정
            Get_Store_Item((ItemType)i_typeIndex, (ItemGrade)i_gradeIndex);
        }

         //UI에 넘김
        Call_StoreItemSetting();
    }

    public void StoreItemList_ItemReSet(int i_listMaxCount) {

        // Appends i_listMaxCount - 2 new random equipment records after the existing ones and
        // leaves the potion rows alone. With a shop size of 7 that is five records, numbered on
        // from the current count.
        int i_typeIndex = 0;
        int i_gradeIndex = 0;

        for (int i = 0; i < i_listMaxCount - 2; i++)
        {
            //개수 제한에 필요한 상점 구성부분 HP, MP 제외한 5개항목 초기화
            i_typeIndex = ItemTypeCheck(iRand(i_itemTypePercent[0] + i_itemTypePercent[1] + i_itemTypePercent[2]));
            //등급정리
            i_gradeIndex = GradeCheck(iRand(i_itemGradePercent[0] + i_itemGradePercent[1] + i_itemGradePercent[2]));

            //장비인지 확인 POTION!
            switch ((ItemType_WearItem)i_typeIndex)
            {
                // Same kind translation as in StoreItemList_Init.
                case ItemType_WearItem.Item_RING:
                    i_typeIndex = (int)ItemType.Item_RING;
                    break;
                case ItemType_WearItem.Item_STAFF:
                    i_typeIndex = (int)ItemType.Item_STAFF;
                    break;
                case ItemType_WearItem.Item_AMULET:
                    i_typeIndex = (int)ItemType.Item_AMULET;
                    break;
                default:
                    break;
            }
            

            //정보 확정
            Get_Store_Item((ItemType)i_typeIndex, (ItemGrade)i_gradeIndex);
        }

        //UI에 넘김
        Call_StoreItemSetting();
    }
    //상점에 정보 추가
    void Get_Store_Item(ItemType _type, ItemGrade _grade) {
        // Adds a shop record at the end with the next slot number and an index drawn by
        // GetItemIndex. Potion kinds get index 0 from its default case.
        InventoryItem _item = new InventoryItem();
        //아이템 타입, 등급 생성
        _item._type = _type;
        _item._grade = _grade;
        _item.i_itemIndex = GetItemIndex(_type, _grade);

        //아이템 잠시 배치
        _item.i_inventoryCount = list_Store.Count;

        list_Store.Add(_item);
    }

    public void Call_StoreItemSetting() {
        // Repaints the shop UI, rolling the first stock when the list is empty.
        if (CS_store == null)
        {
            CS_store = GameObject.FindWithTag("Store_root").
                       GetComponent<NPC_Store>();
        }
        //상점 기능 1회 실행, 빈정보로 인한 최초 실행 1회
        if (list_Store.Count == 0)
        {
            // StoreItemList_Init ends by calling this method again. By then the list holds
            // StoreMaxSize records, so the nested call takes the repaint branch. This depends on
            // StoreMaxSize being at least 1.
            StoreItemList_Init(CS_store.StoreMaxSize());
        }
        else {
            //초기화가 되어있지 않을 경우
            foreach (InventoryItem _item in list_Store)
            {
                // A record of any other kind triggers StoreItemList_Init, which appends a full new
                // stock after the current records. This pass then returns, and the nested repaint
                // covers the whole list.
                if (_item._type != ItemType.Item_AMULET &&
                    _item._type != ItemType.Item_STAFF &&
                    _item._type != ItemType.Item_RING &&
                    _item._type != ItemType.Item_Potion_HP &&
                    _item._type != ItemType.Item_Potion_MP)
                {

                    StoreItemList_Init(CS_store.StoreMaxSize());
                    return;
                    
                }
                else
                {
                    // Shows the record in the shop cell equal to its slot number.
                    CS_store.GetItem_Info(_item._type, _item.i_inventoryCount, _item.i_itemIndex);
                }

            }
            
            //빈 슬롯 채우는 곳
            InventoryItem _none = new InventoryItem();
            _none._type = ItemType.Item_Gold;
            // Shop cells past the last record get the Item_Gold kind and index 0.
            for (int i = list_Store.Count; i < CS_store.StoreMaxSize(); i++)
            {
                CS_store.GetItem_Info(_none._type, i, 0);
            }
           
        }
        
    }


    //구매 후 UI의 무한스크롤 체크하려면 해당 코드에서 구현함
    public int StoreItemCount() {
        // Last valid shop slot number, -1 when the shop is empty.
        int itemCount = list_Store.Count - 1;

        // Exactly two records left triggers StoreItemList_ItemReSet, which appends StoreMaxSize -
        // 2 records and repaints. An example is the two potion rows once every equipment record
        // has been bought. The value returned is still the one computed before the restock.
        if (itemCount == 1) {
            StoreItemList_ItemReSet(CS_store.StoreMaxSize());
        }
        
        return itemCount;
    }
    //UI Script에서 각 아이템 정보 받아옴
    InventoryItem OverLapItemCheck_Store(int i_index)
    {
        // Same search as OverLapItemCheck, run over the shop list. A miss returns a fresh record
        // that StoreBuy and ItemPrice then treat by its default kind.
        InventoryItem returnItem = new InventoryItem();
        foreach (InventoryItem _overLapCk in list_Store)
        {
            if (_overLapCk.i_inventoryCount == i_index)
            {
                returnItem = _overLapCk;
                break;
            }
        }
        return returnItem;
    }
        
    /// <summary>
    /// Fills the roll weights; each table sums to 100. The position a roll lands on is cast
    /// straight to ItemType_WearItem or ItemGrade, so position i always means whichever enum value
    /// equals i.
    /// </summary>
    void StoreItemPercent_Init() {
        //출력 각 칸 형식 고정임
        i_itemTypePercent = new int[3];
        i_itemGradePercent = new int[3];

        //itemType: POTION 포함 아님
        i_itemTypePercent[0] = 34;
        i_itemTypePercent[1] = 34;
        i_itemTypePercent[2] = 32;
        
        //itemGrade: 보통, 특별(희귀, 고급), 전설(유니크, 레어)
        i_itemGradePercent[0] = 65;
        i_itemGradePercent[1] = 28;
        i_itemGradePercent[2] = 7;
    }




    //상점 기능 구현
    int ItemTypeCheck(int i_num) {
        //i_itemTypePercent.Length -1 = 2(default.return)
        for (int i = 0; i < i_itemTypePercent.Length; i++) {
            // Walks the weights, subtracting each in turn until the roll fits. A roll of 50 fails
            // 34, becomes 16 and fits the second weight, giving 1; a roll of 34 fits the first
            // weight and gives 0.
            if (i_num <= i_itemTypePercent[i])
                return i;
            else
                i_num -= i_itemTypePercent[i];
        }
        // A roll above the total, such as 101, runs off the end and falls back to the last
        // position, 2.
        return i_itemTypePercent.Length - 1;
    }

    int GradeCheck(int i_num) {
        //i_itemGradePercent.Length -1 = 2(default.return)
        for (int i = 0; i < i_itemGradePercent.Length; i++)
        {
            // Same walk over the grade weights: 70 becomes 5 after the first weight and returns 1,
            // while 95 becomes 30, then 2, and returns 2.
            if (i_num <= i_itemGradePercent[i])
                return i;
            else
                i_num -= i_itemGradePercent[i];
        }
        // A roll above 100 falls back to the last grade position, 2.
        return i_itemGradePercent.Length - 1;
    }
    




    //사용되는 아이템 인덱스를 초기화
    //상점과 인벤토리에서 아이템 종류 구분 목적
    void Awake() {
        //관리자 언씽크 체크, 생성 (초기화)
        if (CS_superManager == null)
        {
            // Unity calls Awake before the item methods that read the tables filled here.
            // FindWithTag returns null when no active object carries "SuperManager", and
            // GetComponent on that null throws.
            CS_superManager = GameObject.FindWithTag("SuperManager").
                      GetComponent<PlayerInfo>();
        }
        StoreItemPercent_Init();

        // e.g. Ring Type Index(상, 중, 하 등급)효과, 상등급: {2['X'}0 / 1, 중등급: {1}2 / 3, {4}5/ 6...}
        // e.g. 하등급 효과 구간, 중등급 효과 구간, 상등급 효과 구간 나타내고 아이템 종류 번호 부여갯수 나타냄
        // e.g. _item.i_itemIndex >= IndexValue[0]일 경우 ? _item.i_itemIndex -= IndexValue[0] - 1;
        // 하등급일 경우(항상 배열 칸 두번째로 정의) _item.i_itemIndex += IndexValue[1]이면 ? _item.i_itemIndex -= IndexValue[0] - 1;
        // 상등급일 경우(항상 배열 칸 세번째로 정의) _item.i_itemIndex += IndexValue[2]이면 ? _item.i_itemIndex -= IndexValue[1] - 1;                
        i_index_Ring = new int[3];
        // Ring bands: indices up to 34 use Setting_ItemAbility_Ring, 35 to 49 use _Ring_Rare and
        // 50 to 58 use _Ring_Epic, and ItemPrice_Ring covers the same 0 to 58.
        i_index_Ring[0] = 34;
        i_index_Ring[1] = 49;
        i_index_Ring[2] = 58;

        i_index_Staff = new int[3];
        // Staff bands: up to 26, 27 to 45, 46 to 57.
        i_index_Staff[0] = 26;
        i_index_Staff[1] = 45;
        i_index_Staff[2] = 57;

        i_index_Amulet = new int[3];
        // Amulet bands: up to 21, 22 to 26, 27 to 31.
        i_index_Amulet[0] = 21;
        i_index_Amulet[1] = 26;
        i_index_Amulet[2] = 31;

    }
        

    //아이템 Grade에 맞게 Index 번호 부여
    public int GetItemIndex(ItemType _type, ItemGrade _grade) {
        // Draws an item index inside the band of the given grade. (int)_grade also serves as the
        // array position: a Normal draw is bounded by the first entry, Rare by the first and
        // second, and Epic by the second and third. Any kind other than the three equipment kinds
        // returns 0.
        int i_GetItemIndex = 0;
        switch (_type) {
            
            //아이템 번호는 보편적으로 중첩됨.
            //중첩된 _grade 난수 범위 체크 후 알맞게 보정함
            case ItemType.Item_RING:
                //착용아이템 명쪼기
                switch (_grade) {
                    case ItemGrade.Normal:
                        // A normal ring draw passes the first bound, 34, to iRand.
                        i_GetItemIndex = iRand(i_index_Ring[(int)_grade]);
                        break;
                    case ItemGrade.Rare:
                        // A rare ring draw passes the first and second bounds, 34 and 49.
                        i_GetItemIndex = iRand(i_index_Ring[0], i_index_Ring[(int)_grade]);
                        break;
                    case ItemGrade.Epic:
                        // An epic ring draw passes the second and third bounds, 49 and 58.
                        i_GetItemIndex = iRand(i_index_Ring[1], i_index_Ring[(int)_grade]);
                        break;
                    default:
                        break;
                }               
                break;
            case ItemType.Item_STAFF:
                //착용아이템 명쪼기
                switch (_grade)
                {
                    case ItemGrade.Normal:
                        // Staff draws use 26, then 26 and 45, then 45 and 57.
                        i_GetItemIndex = iRand(i_index_Staff[(int)_grade]);
                        break;
                    case ItemGrade.Rare:
                        i_GetItemIndex = iRand(i_index_Staff[0], i_index_Staff[(int)_grade]);
                        break;
                    case ItemGrade.Epic:
                        i_GetItemIndex = iRand(i_index_Staff[1], i_index_Staff[(int)_grade]);
                        break;
                    default:
                        break;
                }
                break;
            case ItemType.Item_AMULET:
                //착용아이템 명쪼기
                switch (_grade)
                {
                    case ItemGrade.Normal:
                        // Amulet draws use 21, then 21 and 26, then 26 and 31.
                        i_GetItemIndex = iRand(i_index_Amulet[(int)_grade]);
                        break;
                    case ItemGrade.Rare:
                        i_GetItemIndex = iRand(i_index_Amulet[0], i_index_Amulet[(int)_grade]);
                        break;
                    case ItemGrade.Epic:
                        i_GetItemIndex = iRand(i_index_Amulet[1], i_index_Amulet[(int)_grade]);
                        break;
                    default:
                        break;
                }
                break;
            //물약은 상설 보관이 되기에 필요 없으니까!
            default:
                // Potions and other kinds keep index 0.
                break;
        }

        return i_GetItemIndex;
    }

    //아이템능력 착용시 ON으로 UI매니저에 작동시킴
    void Setting_ItemAbility(bool is_wear, int i_itemType, int i_itemIndex) {
        // Applies (is_wear true) or takes back (false) one equipped item's bonuses. The wear value
        // of +1 or -1 multiplies every amount in the tables, and the band bounds from Awake choose
        // which table runs.
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").
                           GetComponent<UIManager>();
        }
        int i_wearValue = 1;
        if (!is_wear)
            i_wearValue = -1;
        switch (i_itemType) {
            // Slot 0 is the ring. Index 40 is above 34 and at most 49, so
            // Setting_ItemAbility_Ring_Rare runs, and when unequipping it calls
            // ItemOption_RecoverMp with 1f * -1.
            case 0:
                //장비 해제시 음수로 적용함
                if (i_itemIndex <= i_index_Ring[0])
                {
                    Setting_ItemAbility_Ring(i_itemIndex, i_wearValue);
                }
                else if (i_itemIndex > i_index_Ring[0] && i_itemIndex <= i_index_Ring[1])
                {
                    Setting_ItemAbility_Ring_Rare(i_itemIndex, i_wearValue);
                }
                else {
                    Setting_ItemAbility_Ring_Epic(i_itemIndex, i_wearValue);
                }

                break;
            // Staff bands: at most 26, up to 45, and above 45.
            case 1:
                if (i_itemIndex <= i_index_Staff[0])
                {
                    Setting_ItemAbility_Staff(i_itemIndex, i_wearValue);
                }
                else if (i_itemIndex > i_index_Staff[0] && i_itemIndex <= i_index_Staff[1])
                {
                    Setting_ItemAbility_Staff_Rare(i_itemIndex, i_wearValue);
                }
                else
                {
                    Setting_ItemAbility_Staff_Epic(i_itemIndex, i_wearValue);
                }
                break;
            // Amulet bands: at most 21, up to 26, and above 26.
            case 2:
                if (i_itemIndex <= i_index_Amulet[0])
                {
                    Setting_ItemAbility_Amulet(i_itemIndex, i_wearValue);
                }
                else if (i_itemIndex > i_index_Amulet[0] && i_itemIndex <= i_index_Amulet[1])
                {
                    Setting_ItemAbility_Amulet_Rare(i_itemIndex, i_wearValue);
                }
                else
                {
                    Setting_ItemAbility_Amulet_Epic(i_itemIndex, i_wearValue);
                }
                break;
            default:
                break;
                
        }
    }

    /// <summary>
    /// Normal ring table: each index adds one bonus scaled by the wear value. Index 2 adds 0.2 mana
    /// recovery when equipped and 0.2 * -1 = -0.2 when removed. An index with no case changes
    /// nothing.
    /// </summary>
    void Setting_ItemAbility_Ring(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 0:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.05f * i_wearValue);
                return;
            case 1:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.1f * i_wearValue);
                return;
            case 2:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.2f * i_wearValue);
                return;
            case 3:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.3f * i_wearValue);
                return;
            case 4:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.5f * i_wearValue);
                return;
            case 5:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.2f * i_wearValue);
                return;
            case 6:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.3f * i_wearValue);
                return;
            case 7:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.4f * i_wearValue);
                return;
            case 8:
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_RING, 1 * i_wearValue);
                return;
            case 9:
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_RING, 2 * i_wearValue);
                return;
            case 10:
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                return;
            case 11:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                return;
            case 12:
                CS_uiManager.
                    ItemOption_AddDamage(3 * i_wearValue);
                return;
            case 13:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 14:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.25f * i_wearValue);
                return;
            case 15:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.5f * i_wearValue);
                return;
            case 16:
                CS_uiManager.
                    ItemOption_Rush(0.05f * i_wearValue);
                return;
            case 17:
                CS_uiManager.
                    ItemOption_Rush(0.17f * i_wearValue);
                return;
            case 18:
                CS_uiManager.
                    ItemOption_AddGold(0.5f * i_wearValue);
                return;
            case 19:
                CS_uiManager.
                    ItemOption_AddGold(0.75f * i_wearValue);
                return;
            case 20:
                CS_uiManager.
                    ItemOption_AddGold(1 * i_wearValue);
                return;
            case 21:
                CS_uiManager.
                    ItemOption_AddEXP(0.25f * i_wearValue);
                return;
            case 22:
                CS_uiManager.
                    ItemOption_AddEXP(0.5f * i_wearValue);
                return;
            case 23:
                CS_uiManager.
                    ItemOption_AddEXP(1 * i_wearValue);
                return;
            case 24:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.1f * i_wearValue);
                return;
            case 25:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.25f * i_wearValue);
                return;
            case 26:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.35f * i_wearValue);
                return;
            case 27:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.45f * i_wearValue);
                return;
            case 28:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus,1 * i_wearValue);
                return;
            case 29:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 2 * i_wearValue);
                return;
            case 30:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 1 * i_wearValue);
                return;
            case 31:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 2 * i_wearValue);
                return;
            // Indices 32 to 34 each raise two active skills of one element by 1.
            case 32:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 1 * i_wearValue);
                return;
            case 33:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 1 * i_wearValue);
                return;
            case 34:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 1 * i_wearValue);
                return;
            default:
                return;
        }
    }
    /// <summary>
    /// Rare ring table, indices 35 to 49. Most entries apply two bonuses together, and removal
    /// takes back both with the same sign flip.
    /// </summary>
    void Setting_ItemAbility_Ring_Rare(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 35:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 36:
                CS_uiManager.
                    ItemOption_AddDamage(4 * i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 37:
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.25f * i_wearValue);
                return;
            case 38:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.25f * i_wearValue);
                return;
            case 39:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.5f * i_wearValue);
                return;
            case 40:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 1f * i_wearValue);
                return;
            case 41:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 2f * i_wearValue);
                return;
            case 42:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_healthup, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_RING, 1 * i_wearValue);
                return;
            case 43:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_healthup, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_RING, 3 * i_wearValue);
                return;
            case 44:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_manaup, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 1 * i_wearValue);
                return;
            case 45:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_manaup, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 2 * i_wearValue);
                return;
            case 46:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 2 * i_wearValue);
                return;
            case 47:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 2 * i_wearValue);
                return;
            case 48:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 2 * i_wearValue);
                return;
            // Index 49 is the one rare ring with a single bonus, a fast-cast amount of 1.5.
            case 49:
                CS_uiManager.
                    ItemSkillOption_Fastcast(1.5f * i_wearValue);
                return;
            default:
                return;
        }
    }
    /// <summary>
    /// Epic ring table, indices 50 to 58. Indices 54 and 55 go through ItemOption_AllSkill instead
    /// of naming skills.
    /// </summary>
    void Setting_ItemAbility_Ring_Epic(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 50:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 1 * i_wearValue);
                return;
            case 51:
                CS_uiManager.
                    ItemOption_AddDamage(5 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.5f * i_wearValue);
                return;
            case 52:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_healthup, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_RING, 3 * i_wearValue);
                return;
            case 53:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_manaup, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_RING, 0.2f * i_wearValue);
                return;
            case 54:
                CS_uiManager.
                    ItemOption_AllSkill(1 * i_wearValue);
                return;
            case 55:
                CS_uiManager.
                    ItemOption_AllSkill(2 * i_wearValue);
                return;
            case 56:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireRingOfFire, 2 * i_wearValue);
                return;
            case 57:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBlast, 2 * i_wearValue);
                return;
            case 58:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningNova, 2 * i_wearValue);
                return;
            default:
                return;
        }
    }
    /// <summary>
    /// Normal staff table, indices 0 to 26. Recovery calls pass ItemType.Item_STAFF, so the UI
    /// manager receives which equipment supplied the amount.
    /// </summary>
    void Setting_ItemAbility_Staff(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 0:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.25f * i_wearValue);
                return;
            case 1:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.5f * i_wearValue);
                return;
             case 2:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.75f * i_wearValue);
                return;
            case 3:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.3f * i_wearValue);
                return;
            case 4:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.75f * i_wearValue);
                return;
            case 5:
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_STAFF, 4 * i_wearValue);
                return;
            case 6:
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                return;
            case 7:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                return;
            case 8:
                CS_uiManager.
                    ItemOption_AddDamage(3 * i_wearValue);
                return;
            case 9:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 10:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.25f * i_wearValue);
                return;
            case 11:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.5f * i_wearValue);
                return;
            case 12:
                CS_uiManager.
                    ItemOption_AddGold(0.5f * i_wearValue);
                return;
            case 13:
                CS_uiManager.
                    ItemOption_AddGold(0.75f * i_wearValue);
                return;
            case 14:
                CS_uiManager.
                    ItemOption_AddGold(1 * i_wearValue);
                return;
            case 15:
                CS_uiManager.
                    ItemOption_AddEXP(0.25f * i_wearValue);
                return;
            case 16:
                CS_uiManager.
                    ItemOption_AddEXP(0.5f * i_wearValue);
                return;
            case 17:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.1f * i_wearValue);
                return;
            case 18:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.25f * i_wearValue);
                return;
            case 19:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.45f * i_wearValue);
                return;
            case 20:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 1 * i_wearValue);
                return;
            case 21:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 2 * i_wearValue);
                return;
            case 22:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 1 * i_wearValue);
                return;
            case 23:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 2 * i_wearValue);
                return;
            case 24:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 1 * i_wearValue);
                return;
            case 25:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 1 * i_wearValue);
                return;
            case 26:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 1 * i_wearValue);
                return;
            default:
                return;        
        }
    }
    /// <summary>
    /// Rare staff table, indices 27 to 45. Indices 40 to 45 add two skills of one element plus flat
    /// damage.
    /// </summary>
    void Setting_ItemAbility_Staff_Rare(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 27:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 28:
                CS_uiManager.
                    ItemOption_AddDamage(4 * i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 29:
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.25f * i_wearValue);
                return;
            case 30:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.25f * i_wearValue);
                return;
            case 31:
                CS_uiManager.
                    ItemOption_AddDamage(3 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.25f * i_wearValue);
                return;
            case 32:
                CS_uiManager.
                    ItemOption_AddDamage(4 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 0.25f * i_wearValue);
                return;
            case 33:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                CS_uiManager.
                    ItemOption_ShieldDamage(0.45f * i_wearValue);
                return;
            case 34:
                CS_uiManager.
                    ItemOption_AddDamage(3 * i_wearValue);
                CS_uiManager.
                    ItemOption_ShieldDamage(0.45f * i_wearValue);
                return;
            case 35:
                CS_uiManager.
                    ItemOption_AddDamage(5 * i_wearValue);
                CS_uiManager.
                    ItemOption_ShieldDamage(0.45f * i_wearValue);
                return;
            case 36:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_healthup, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_STAFF, 1 * i_wearValue);
                return;
            case 37:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_healthup, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_STAFF, 3 * i_wearValue);
                return;
            case 38:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_manaup, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 1 * i_wearValue);
                return;
            case 39:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_manaup, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 2 * i_wearValue);
                return;
            case 40:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                return;
            case 41:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                return;
            case 42:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 1* i_wearValue);
                CS_uiManager.
                    ItemOption_AddDamage(1* i_wearValue);
                return;
            case 43:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_AddDamage(2* i_wearValue);
                return;
            case 44:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 1* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_AddDamage(1* i_wearValue);
                return;
            case 45:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 2 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_AddDamage(2* i_wearValue);
                return;            
            default:
                return;
        }
    }
    /// <summary>
    /// Epic staff table, indices 46 to 57. Indices 55 to 57 pair two element skills with
    /// Passive_battlemage at 3.
    /// </summary>
    void Setting_ItemAbility_Staff_Epic(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex){
            case 46:
                CS_uiManager.
                    ItemOption_AddDamage(6 * i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 2* i_wearValue);
                return;
            case 47:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_STAFF, 3.5f * i_wearValue);
                return;
            case 48:
                CS_uiManager.
                    ItemOption_AddDamage(7* i_wearValue);
                CS_uiManager.
                    ItemOption_ShieldDamage(0.45f * i_wearValue);
                return;
            case 49:
                CS_uiManager.
                    ItemOption_AddGold(5* i_wearValue);
                return;
            case 50:
                CS_uiManager.
                    ItemOption_AddDamage(3* i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(1* i_wearValue);
                return;
            case 51:
                CS_uiManager.
                    ItemOption_AddDamage(4* i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.5f * i_wearValue);
                return;
            case 52:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 2* i_wearValue);
                return;
            case 53:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 2* i_wearValue);
                return;
            case 54:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 2* i_wearValue);
                return;
            case 55:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 3 * i_wearValue);
                return;
            case 56:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 3 * i_wearValue);
                return;
            case 57:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 2* i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 3 * i_wearValue);
                return;
            default:
                return;
        }
    }
    /// <summary>
    /// Normal amulet table, indices 0 to 21, with ItemType.Item_AMULET passed to the recovery
    /// calls.
    /// </summary>
    void Setting_ItemAbility_Amulet(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 0:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 0.05f * i_wearValue);
                return;
            case 1:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 0.1f * i_wearValue);
                return;
            case 2:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 0.2f * i_wearValue);
                return;
            case 3:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 0.3f * i_wearValue);
                return;
            case 4:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.15f * i_wearValue);
                return;
            case 5:
                CS_uiManager.
                    ItemSkillOption_ResistPoison(0.3f * i_wearValue);
                return;
            case 6:
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_AMULET, 1 * i_wearValue);
                return;
            case 7:
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                return;
            case 8:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 9:
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.2f * i_wearValue);
                return;
            case 10:
                CS_uiManager.
                    ItemOption_Rush(0.05f * i_wearValue);
                return;
            case 11:
                CS_uiManager.
                    ItemOption_Rush(0.1f * i_wearValue);
                return;
            case 12:
                CS_uiManager.
                    ItemOption_AddGold(0.5f * i_wearValue);
                return;
            case 13:
                CS_uiManager.
                    ItemOption_AddGold(0.75f * i_wearValue);
                return;
            case 14:
                CS_uiManager.
                    ItemOption_AddEXP(0.25f * i_wearValue);
                return;
            case 15:
                 CS_uiManager.
                    ItemOption_ShieldDamage(0.1f * i_wearValue);
                return;
            case 16:
                CS_uiManager.
                    ItemOption_ShieldDamage(0.25f * i_wearValue);
                return;
            case 17:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 1 * i_wearValue);
                return;
            case 18:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_battlemage, 1 * i_wearValue);
                return;
            case 19:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Fire, SkillName.FireInferno, 1 * i_wearValue);
                return;
            case 20:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.Lightning, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Lighting, SkillName.LightningArrow, 1 * i_wearValue);
                return;
            case 21:
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceBall, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_ActiveSkill(UISkillType.Skill_Ice, SkillName.IceFrost, 1 * i_wearValue);
                return;
            default:
                return;        
        }
    }
    /// <summary>
    /// Rare amulet table, indices 22 to 26.
    /// </summary>
    void Setting_ItemAbility_Amulet_Rare(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 22:
                CS_uiManager.
                    ItemOption_AddDamage(2 * i_wearValue);
                CS_uiManager.
                    ItemSkillOption_Fastcast(0.1f * i_wearValue);
                return;
            case 23:
                CS_uiManager.
                    ItemOption_AddDamage(1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 0.25f * i_wearValue);
                return;
            case 24:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 0.5f * i_wearValue);
                return;
            case 25:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_manaup, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_AMULET, 1 * i_wearValue);
                return;
            case 26:
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_healthup, 1 * i_wearValue);
                CS_uiManager.
                    ItemOption_RecoverHp(ItemType.Item_AMULET, 1* i_wearValue);
                return;
            default:
                return;        
        }
    }
    /// <summary>
    /// Epic amulet table, indices 27 to 31. Index 31 uses ItemOption_AllSkill.
    /// </summary>
    void Setting_ItemAbility_Amulet_Epic(int i_itemIndex, int i_wearValue) {
        switch (i_itemIndex) {
            case 27:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 1f * i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 1* i_wearValue);
                return;
            case 28:
                CS_uiManager.
                    ItemOption_RecoverMp(ItemType.Item_AMULET, 2f* i_wearValue);
                CS_uiManager.
                    ItemOption_Skill(UISkillType.Passive_focus, 1* i_wearValue);
                return;
            case 29:
                CS_uiManager.
                    ItemOption_AddDamage(4* i_wearValue);
                return;
            case 30:
                CS_uiManager.
                    ItemOption_AddGold(3* i_wearValue);
                return;
            case 31:
                CS_uiManager.
                    ItemOption_AllSkill(1* i_wearValue);
                return;
            default:
                return;
        }
    }
    




    //상점 가격 계산 연동 - 내 인벤 검색
    public bool Clac_ItemPrice(bool is_buy, int i_itemIndex) {
        // Reports an item's price to the UI manager and returns the manager's bool result. A
        // purchase passes the positive price, and a sale passes the negated resale value.
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").
                           GetComponent<UIManager>();
        }

        // Selling a staff with index 39 passes ItemPrice's 9000 as -9000.
        int i_MinusIndex = 1;
        if (!is_buy)
            i_MinusIndex = -1;
        return CS_uiManager.StoreItemClac(ItemPrice(is_buy, i_itemIndex) * i_MinusIndex);
    }

    //상점 리스트 받는 함수
    public int ItemPrice(bool is_buy, int i_itemIndex) {
        // The inventory is searched first, and the shop search replaces it when buying, so
        // i_itemIndex is a slot number in whichever list the action concerns.
        InventoryItem _overLapCk = OverLapItemCheck(i_itemIndex);
        if (is_buy)
            _overLapCk = OverLapItemCheck_Store(i_itemIndex);
        
        int i_priceValue = 0;
        switch (_overLapCk._type) {
            case ItemType.Item_RING:
                i_priceValue = ItemPrice_Ring(_overLapCk.i_itemIndex);
                break;
            case ItemType.Item_STAFF:
                i_priceValue = ItemPrice_Staff(_overLapCk.i_itemIndex);
                break;
            case ItemType.Item_AMULET:
                i_priceValue = ItemPrice_Amulet(_overLapCk.i_itemIndex);
                break;
            // Potions cost a flat 500.
            case ItemType.Item_Potion_HP:
                i_priceValue = 500;
                break;
            case ItemType.Item_Potion_MP:
                i_priceValue = 500;
                break;
            // Any other kind, including a blank record from a failed search, is priced 0.
            default:
                break; 
        }

        if (!is_buy) {
            // A sale returns a tenth of the table price rounded to an int: 90000 gives 9000, 2500
            // gives 250 and a potion's 500 gives 50.
            i_priceValue = Mathf.RoundToInt(i_priceValue * 0.1f);
        }
        return i_priceValue;
    }
    

    /// <summary>
    /// Ring prices by item index, covering 0 to 58; any other index costs 0.
    /// </summary>
    int ItemPrice_Ring(int i_itemIndex) {
        int i_itemPrice = 0;
        
        switch (i_itemIndex) {
            case 0:
                i_itemPrice = 1000;
                break;
            case 1:
                i_itemPrice = 2000;
                break;
            case 2:
                i_itemPrice = 4000;
                break;
            case 3:
                i_itemPrice = 6000;
                break;
            case 4:
                i_itemPrice = 15000;
                break;
            case 5:
                i_itemPrice = 3000;
                break;
            case 6:
                i_itemPrice = 4000;
                break;
            case 7:
                i_itemPrice = 5000;
                break;
            case 8:
                i_itemPrice = 2500;
                break;
            case 9:
                i_itemPrice = 5000;
                break;
            case 10:
                i_itemPrice = 3000;
                break;
            case 11:
                i_itemPrice = 6000;
                break;
            case 12:
                i_itemPrice = 9000;
                break;
            case 13:
                i_itemPrice = 2000;
                break;
            case 14:
                i_itemPrice = 5000;
                break;
            case 15:
                i_itemPrice = 8000;
                break;
            case 16:
                i_itemPrice = 1000;
                break;
            case 17:
                i_itemPrice = 3000;
                break;
            case 18:
                i_itemPrice = 10000;
                break;
            case 19:
                i_itemPrice = 20000;
                break;
            case 20:
                i_itemPrice = 30000;
                break;
            case 21:
                i_itemPrice = 5000;
                break;
            case 22:
                i_itemPrice = 10000;
                break;
            case 23:
                i_itemPrice = 20000;
                break;
            case 24:
                i_itemPrice = 5000;
                break;
            case 25:
                i_itemPrice = 10000;
                break;
            case 26:
                i_itemPrice = 20000;
                break;
            case 27:
                i_itemPrice = 30000;
                break;
            case 28:
                i_itemPrice = 5000;
                break;
            case 29:
                i_itemPrice = 15000;
                break;
            case 30:
                i_itemPrice = 6000;
                break;
            case 31:
                i_itemPrice = 10000;
                break;
            case 32:
                i_itemPrice = 5000;
                break;
            case 33:
                i_itemPrice = 5000;
                break;
            case 34:
                i_itemPrice = 5000;
                break;
            case 35:
                i_itemPrice = 20000;
                break;
            case 36:
                i_itemPrice = 40000;
                break;
            case 37:
                i_itemPrice = 20000;
                break;
            case 38:
                i_itemPrice = 25000;
                break;
            case 39:
                i_itemPrice = 15000;
                break;
            case 40:
                i_itemPrice = 25000;
                break;
            case 41:
                i_itemPrice = 50000;
                break;
            case 42:
                i_itemPrice = 25000;
                break;
            case 43:
                i_itemPrice = 50000;
                break;
            case 44:
                i_itemPrice = 22000;
                break;
            case 45:
                i_itemPrice = 90000;
                break;
            case 46:
                i_itemPrice = 50000;
                break;
            case 47:
                i_itemPrice = 50000;
                break;
            case 48:
                i_itemPrice = 50000;
                break;
            case 49:
                i_itemPrice = 15000;
                break;
            case 50:
                i_itemPrice = 55000;
                break;
            case 51:
                i_itemPrice = 70000;
                break;
            case 52:
                i_itemPrice = 80000;
                break;
            case 53:
                i_itemPrice = 85000;
                break;
            case 54:
                i_itemPrice = 50000;
                break;
            case 55:
                i_itemPrice = 90000;
                break;
            case 56:
                i_itemPrice = 50000;
                break;
            case 57:
                i_itemPrice = 50000;
                break;
            case 58:
                i_itemPrice = 50000;
                break;
        }

        return i_itemPrice;
    }
    /// <summary>
    /// Staff prices by item index, covering 0 to 57; any other index costs 0.
    /// </summary>
    int ItemPrice_Staff(int i_itemIndex) {
        int i_itemPrice = 0;
        switch (i_itemIndex) {
            case 0:
                i_itemPrice = 5000;
                break;
            case 1:
                i_itemPrice = 15000;
                break;
                case 2:
                i_itemPrice = 18000;
                break;
            case 3:
                i_itemPrice = 4000;
                break;
            case 4:
                i_itemPrice = 10000;
                break;
            case 5:
                i_itemPrice = 10000;
                break;
            case 6:
                i_itemPrice = 3000;
                break;
            case 7:
                i_itemPrice = 10000;
                break;
            case 8:
                i_itemPrice = 13000;
                break;
            case 9:
                i_itemPrice = 2000;
                break;
            case 10:
                i_itemPrice = 4000;
                break;
            case 11:
                i_itemPrice = 5500;
                break;
            case 12:
                i_itemPrice = 10000;
                break;
            case 13:
                i_itemPrice = 20000;
                break;
            case 14:
                i_itemPrice = 30000;
                break;
            case 15:
                i_itemPrice = 5000;
                break;
            case 16:
                i_itemPrice = 10000;
                break;
            case 17:
                i_itemPrice = 5000;
                break;
            case 18:
                i_itemPrice = 10000;
                break;
            case 19:
                i_itemPrice = 30000;
                break;
            case 20:
                i_itemPrice = 5000;
                break;
            case 21:
                i_itemPrice = 15000;
                break;
            case 22:
                i_itemPrice = 6000;
                break;
            case 23:
                i_itemPrice = 10000;
                break;
            case 24:
                i_itemPrice = 5000;
                break;
            case 25:
                i_itemPrice = 5000;
                break;
            case 26:
                i_itemPrice = 5000;
                break;
            case 27:
                i_itemPrice = 20000;
                break;
            case 28:
                i_itemPrice = 40000;
                break;
            case 29:
                i_itemPrice = 25000;
                break;
            case 30:
                i_itemPrice = 30000;
                break;
            case 31:
                i_itemPrice = 40000;
                break;
            case 32:
                i_itemPrice = 50000;
                break;
            case 33:
                i_itemPrice = 40000;
                break;
            case 34:
                i_itemPrice = 50000;
                break;
            case 35:
                i_itemPrice = 60000;
                break;
            case 36:
                i_itemPrice = 25000;
                break;
            case 37:
                i_itemPrice = 50000;
                break;
            case 38:
                i_itemPrice = 35000;
                break;
            case 39:
                i_itemPrice = 90000;
                break;
            case 40:
                i_itemPrice = 30000;
                break;
            case 41:
                i_itemPrice = 60000;
                break;
            case 42:
                i_itemPrice = 30000;
                break;
            case 43:
                i_itemPrice = 60000;
                break;
            case 44:
                i_itemPrice = 30000;
                break;
            case 45:
                i_itemPrice = 60000;
                break;
            case 46:
                i_itemPrice = 80000;
                break;
            case 47:
                i_itemPrice = 90000;
                break;
            case 48:
                i_itemPrice = 95000;
                break;
            case 49:
                i_itemPrice = 100000;
                break;
            case 50:
                i_itemPrice = 50000;
                break;
            case 51:
                i_itemPrice = 55000;
                break;
            case 52:
                i_itemPrice = 70000;
                break;
            case 53:
                i_itemPrice = 70000;
                break;
            case 54:
                i_itemPrice = 70000;
                break;
            case 55:
                i_itemPrice = 70000;
                break;
            case 56:
                i_itemPrice = 50000;
                break;
            case 57:
                i_itemPrice = 50000;
                break;
        }
        return i_itemPrice;
    }
    /// <summary>
    /// Amulet prices by item index, covering 0 to 31; any other index costs 0.
    /// </summary>
    int ItemPrice_Amulet(int i_itemIndex) {
        int i_itemPrice = 0;
        switch (i_itemIndex) {
            case 0:
                i_itemPrice = 1000;
                break;
            case 1:
                i_itemPrice = 2000;
                break;
            case 2:
                i_itemPrice = 4000;
                break;
            case 3:
                i_itemPrice = 6000;
                break;
            case 4:
                i_itemPrice = 3000;
                break;
            case 5:
                i_itemPrice = 4000;
                break;
            case 6:
                i_itemPrice = 2500;
                break;
            case 7:
                i_itemPrice = 3000;
                break;
            case 8:
                i_itemPrice = 2000;
                break;
            case 9:
                i_itemPrice = 4000;
                break;
            case 10:
                i_itemPrice = 1000;
                break;
            case 11:
                i_itemPrice = 3000;
                break;
            case 12:
                i_itemPrice = 10000;
                break;
            case 13:
                i_itemPrice = 20000;
                break;
            case 14:
                i_itemPrice = 5000;
                break;
            case 15:
                i_itemPrice = 5000;
                break;
            case 16:
                i_itemPrice = 10000;
                break;
            case 17:
                i_itemPrice = 5000;
                break;
            case 18:
                i_itemPrice = 6000;
                break;
            case 19:
                i_itemPrice = 5000;
                break;
            case 20:
                i_itemPrice = 5000;
                break;
            case 21:
                i_itemPrice = 5000;
                break;
            case 22:
                i_itemPrice = 20000;
                break;
            case 23:
                i_itemPrice = 20000;
                break;
            case 24:
                i_itemPrice = 15000;
                break;
            case 25:
                i_itemPrice = 25000;
                break;
            case 26:
                i_itemPrice = 35000;
                break;
            case 27:
                i_itemPrice = 35000;
                break;
            case 28:
                i_itemPrice = 70000;
                break;
            case 29:
                i_itemPrice = 50000;
                break;
            case 30:
                i_itemPrice = 60000;
                break;
            case 31:
                i_itemPrice = 50000;
                break;
        }
        return i_itemPrice;
    }

    void TestFastCast(float f_percent, bool is_type) {
        // Reads the Animator on this same object and shifts its "f_skill_1_speed" float, adding
        // f_percent when is_type is true and subtracting it otherwise. For example, 1.0 with
        // f_percent 0.25 becomes 1.25, and a later call with false brings it back to 1.0.
        Animator _animator = GetComponent<Animator>();
        float f_defaultPercent = _animator.GetFloat("f_skill_1_speed");
        if (is_type)
        {
            f_defaultPercent += f_percent;
        }
        else {
            f_defaultPercent += f_percent * -1;
        }
        _animator.SetFloat("f_skill_1_speed", f_defaultPercent);
    }
}
