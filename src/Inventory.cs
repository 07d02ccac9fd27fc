/*
 * Builds and drives a grid of pooled item slots in a UI panel. Awake lays out slot positions row
 * by row, fills sprite-name tables for rings, staffs and amulets, and takes one pooled object per
 * slot. The player's ItemEffect component supplies item counts and prices and receives equip,
 * delete and sell requests for the selected slot. UIManager shows prices and decides whether the
 * extra bag rows appear.
 */
using UnityEngine;
using CnControls;

public class Inventory : Root_Common {
	public int		i_storeSizeX;
	public int		i_storeSizeY;

	float[]			f_basePosXY;
	float[]			f_posXY;
	public Vector3[] Vec3_pos;
	public UISprite	UI_select;
	public int		i_selectIndex;
	public Transform Trans_items;
	public Memory_Pool Pool_items;
	public UI_Items[] CS_equipItems;
	UI_Items[] CS_items;
	ItemEffect		CS_itemEffect;

	string[]		Str_itemNames_Ring;
	string[]		Str_itemNames_Staff;
	string[]		Str_itemNames_Amulet;
	public GameObject GObj_sub;
	UIManager		CS_uiManager;

	void Awake() {
		i_storeSizeX = 3;
		i_storeSizeY = 6;

		if (CS_uiManager == null) {
			CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}

		// Slot (j,k) sits at x = 200 + 220*j, y = 200 - 250*k, z = -10. For example, slot 4 (j=1,
		// k=1) lands at (420, -50, -10).
		f_basePosXY = new float[2] { 200, 200 };
		f_posXY = new float[2] { 220, -250 };
		// Sized for all 18 slots, whatever the bag ability, so hidden slots still have positions.
		Vec3_pos = new Vector3[InventoryMaxSize_orignal()];
		for (int k=0; k<i_storeSizeY; k++) {
			for (int j=0; j<i_storeSizeX; j++) {
				Vec3_pos[k*i_storeSizeX+j] = XYZ(f_basePosXY[0] + f_posXY[0] * j, 
				                      f_basePosXY[1] + f_posXY[1] * k, -10);
			}
		}

		Init_ItemNames();
		
		Pool_items = new Memory_Pool();
		// The pool holds 20 objects under GObj_sub and the loop below draws 18 of them. A null
		// from Newitem leaves that CS_items entry null.
		Pool_items.Create(Trans_items.gameObject, 20, GObj_sub.transform);
		
		CS_items = new UI_Items[InventoryMaxSize_orignal()];
		GameObject obj_item = null;
		for (int i=0; i<InventoryMaxSize_orignal(); i++) {
			obj_item = Pool_items.Newitem();
			if (obj_item != null)
			{
				CS_items[i] = obj_item.GetComponent<UI_Items>();
				CS_items[i].Set_ItemIndex(i, true);
				obj_item.transform.localPosition = Vec3_pos[i];
				obj_item.transform.localScale = Vector3.one;
			}
		}
	}

	int InventoryMaxSize_orignal() {
		return (i_storeSizeX * i_storeSizeY);
	}

	/// <summary>
	/// Without the bag ability (value 0), only the first three rows are usable: 3*3 = 9 slots.
	/// Otherwise all 18 are usable.
	/// </summary>
	public int InventoryMaxSize() {
		if (CS_uiManager.CharAbillity_AddBag == 0) {
			return (i_storeSizeX * 3);
		}
		return (i_storeSizeX * i_storeSizeY);
	}

	void Init_ItemNames() {
		int i = 0;
		// Ring indices 0–34 map to ring_N_1..35, 35–49 to ring_R_1..15 and 50–58 to ring_E_1..9.
		// The suffix restarts at 1 in each tier.
		Str_itemNames_Ring = new string[59];
		for (i=0; i<35; i++) {
			Str_itemNames_Ring[i] = "ring_N_" + (i+1).ToString();
		}
		for (i=35; i<50; i++) {
			Str_itemNames_Ring[i] = "ring_R_" + (i-34).ToString();
		}
		for (i=50; i<=58; i++) {
			Str_itemNames_Ring[i] = "ring_E_" + (i-49).ToString();
		}

		// Staff indices 0–26 map to N_1..27, 27–45 to R_1..19 and 46–57 to E_1..12.
		Str_itemNames_Staff = new string[58];
		for (i=0; i<27; i++) {
			Str_itemNames_Staff[i] = "staff_N_" + (i+1).ToString();
		}
		for (i=27; i<46; i++) {
			Str_itemNames_Staff[i] = "staff_R_" + (i-26).ToString();
		}
		for (i=46; i<=57; i++) {
			Str_itemNames_Staff[i] = "staff_E_" + (i-45).ToString();
		}
		// Amulet indices 0–21 map to N_1..22, 22–26 to R_1..5 and 27–31 to E_1..5.
		Str_itemNames_Amulet = new string[32];
		for (i=0; i<22; i++) {
			Str_itemNames_Amulet[i] = "amul_N_" + (i+1).ToString();
		}
		for (i=22; i<27; i++) {
			Str_itemNames_Amulet[i] = "amul_R_" + (i-21).ToString();
		}
		for (i=27; i<=31; i++) {
			Str_itemNames_Amulet[i] = "amul_E_" + (i-26).ToString();
		}
	}

	void OnEnable() {
		// Looked up on the first enable rather than in Awake.
		if (CS_itemEffect == null) {
			CS_itemEffect = GameObject.FindWithTag("Player_").GetComponent<ItemEffect>();
		}

		// Reopening the panel clears any leftover selection cursor and price display.
		if (UI_select.enabled) {
			UI_select.enabled = false;
			CS_uiManager.Store_PriceView(false, 0);
		}

		if (CS_uiManager.CharAbillity_AddBag == 0) {
			AddBag_EnableCenter(false);
		}
		else {
			AddBag_EnableCenter(true);
		}
		// Runs after slot visibility is set, so ItemEffect works with the current bag layout.
		CS_itemEffect.Call_InvntorySetting();
	}

	public void CurItemSelect_(int i_index) {
		int itemCount = CS_itemEffect.InventoryItemCount();
		// An index equal to the count still passes this test. On rejection, the price shown is for
		// the previous i_selectIndex.
		if (itemCount < 0 || i_index > itemCount) {
			UI_select.enabled = false;
			CS_uiManager.Store_PriceView(false, CS_itemEffect.ItemPrice(false, i_selectIndex));
			return;
		}

		i_selectIndex = i_index;
		// The cursor snaps onto the chosen slot's position.
		UI_select.transform.localPosition = CS_items[i_index].transform.localPosition;
		
		if (!UI_select.enabled) {
			UI_select.enabled = true;
		}

		CS_uiManager.Store_PriceView(false, CS_itemEffect.ItemPrice(false, i_selectIndex));
	}

	public void GetItem_Info(ItemType _type, int i_invenNum, int i_itemIndex)
	{
		string name = Search_ItemName(_type, i_invenNum, i_itemIndex);
		CS_items[i_invenNum].Set_ItemInfo(_type, name);
	}
	public void AddBag_EnableCenter(bool is_addBag) {
		// Index 9 is the first slot of the fourth row, matching the 9-slot limit in
		// InventoryMaxSize.
		for (int i=9; i<this.InventoryMaxSize_orignal(); i++) {					
			CS_items[i].gameObject.SetActive(is_addBag);
		}
	}

	public void Set_EquipItem_startInit(int i_invenNum) {
		CS_equipItems[i_invenNum].Set_ItemInfo_startInit();
	}
	public void Set_EquipItem_Info(ItemType _type, int i_invenNum, int i_itemIndex)
	{
		// Unlike Search_ItemName, potion types leave name null here.
		string name = null;
		switch (_type) {
		case ItemType.Item_RING:
			name = Str_itemNames_Ring[i_itemIndex];
			break;
		case ItemType.Item_STAFF:
			name = Str_itemNames_Staff[i_itemIndex];
			break;
		case ItemType.Item_AMULET:
			name = Str_itemNames_Amulet[i_itemIndex];
			break;
		}

		CS_equipItems[i_invenNum].Set_ItemInfo(_type, name);
	}

	public void InventoryBtn(UIWindowType UI_BtnType) {
		switch (UI_BtnType)
		{
		case UIWindowType.Btn_Inventory_EQUIP:
			CS_itemEffect.SET_ItemEquip(i_selectIndex);
			break;
		case UIWindowType.Btn_Inventory_DELETE:
			CS_itemEffect.Set_ItemDelete(i_selectIndex);
			break;
		case UIWindowType.Btn_Store_Sell:
			Check_Ready_Sell();
			break;
		}
	}

	void Check_Ready_Sell() {
		// A true result gates the removal of the sold item.
		bool is_balance = CS_itemEffect.Clac_ItemPrice( false, i_selectIndex );

		if (is_balance) {
			CS_itemEffect.Set_ItemDelete(i_selectIndex);
		}
	}

	public string Search_ItemName(ItemType _type, int i_invenNum, int i_itemIndex)
	{
		// Types other than the five handled cases return null.
		string name = null;
		switch (_type) {
		case ItemType.Item_RING:
			name = Str_itemNames_Ring[i_itemIndex];
			break;
		case ItemType.Item_STAFF:
			name = Str_itemNames_Staff[i_itemIndex];
			break;
		case ItemType.Item_AMULET:
			name = Str_itemNames_Amulet[i_itemIndex];
			break;
		case ItemType.Item_Potion_HP:
			name = "item_life";
			break;
		case ItemType.Item_Potion_MP:
			name = "item_mana";
			break;
		}

		return name;
	}
}
