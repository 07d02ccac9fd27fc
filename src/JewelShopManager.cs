/*
 * Records the selected jewel shop entry and buys it. JewelShop_SelectItem stores the choice and
 * moves the highlight sprite; JewelShop_Buy then sends jewel packs to billing, or pays for gold,
 * skill points or the bag out of UIManager's static jewel count.
 */
using UnityEngine;

public class JewelShopManager : Root_Common {
	public GameObject[] GObj_jewelShopList;
	public UISprite UI_selectImage;

	private UIManager CS_uiManager;
	public JewelShopMenu Cur_SelectMenu = JewelShopMenu.Btn_Buy;

	public static int i_InAppJewel;




	// Awake
	private void Awake()
	{
		if (CS_uiManager == null) {
			CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}

		GameBillingManagerExample.init ();
	}

	// 보석 구매
	public static int ConsumableManager_Jewel {
		get{ return i_InAppJewel; }
		set{ i_InAppJewel = value; }
	}

	// 보석 증가
	static public void AddJewel( int i_value)
	{
		// The count is static, so it changes even if no UIManager object is found; only the
		// display refresh needs that lookup.
		UIManager.CharAbillity_Jewel += i_value;

		GameObject gameObj = GameObject.FindWithTag("UIManager");

		if(gameObj!=null)
		{
			gameObj.GetComponent<UIManager>().Jewel_View();
		}
	}
	
	// Enable
	void OnEnable()
	{
		if (UI_selectImage.enabled) {
			UI_selectImage.enabled=false;
		}
	}
	
	// 선택 메뉴 표기
	public void JewelShop_SelectItem(JewelShopMenu _selectType)
	{
		Cur_SelectMenu = _selectType;
		
		// The enum value is used as an array index, so list entries must follow the JewelShopMenu
		// order.
		UI_selectImage.transform.position = GObj_jewelShopList [(int)_selectType].transform.position;
		
		if (!UI_selectImage.enabled) {
			UI_selectImage.enabled=true;
		}
	}
	
	// 구매
	public void JewelShop_Buy()
	{
		// Btn_Buy doubles as the nothing-selected state, so buying then does nothing.
		if(Cur_SelectMenu==JewelShopMenu.Btn_Buy)
			return;

		switch (Cur_SelectMenu)
		{
		case JewelShopMenu.BuyJewel_10:
			GameBillingManagerExample.purchase ("jewel_10");
			break;
		case JewelShopMenu.BuyJewel_30:
			GameBillingManagerExample.purchase ("jewel_30");
			break;
		case JewelShopMenu.BuyJewel_50:
			GameBillingManagerExample.purchase ("jewel_50");
			break;
		case JewelShopMenu.BuyGold_1000:
			if(UIManager.CharAbillity_Jewel >= 1){
				UIManager.CharAbillity_Jewel -= 1;
				CS_uiManager.Jewel_View();
				CS_uiManager.CharAbility_Gold += 1000;
			}
			break;
		case JewelShopMenu.BuyGold_5000:
			// Each exchange runs only if the balance covers the cost: 7 jewels become 2 and gold
			// rises by 5000, while 4 jewels leave everything unchanged.
			if(UIManager.CharAbillity_Jewel >= 5){
				UIManager.CharAbillity_Jewel -= 5;
				CS_uiManager.Jewel_View();
				CS_uiManager.CharAbility_Gold += 5000;
			}
			break;
		case JewelShopMenu.BuyGold_10000:
			if(UIManager.CharAbillity_Jewel >= 10){
				UIManager.CharAbillity_Jewel -= 10;
				CS_uiManager.Jewel_View();
				CS_uiManager.CharAbility_Gold += 10000;
			}
			break;
		case JewelShopMenu.BuySkillPoint_1:
			if(UIManager.CharAbillity_Jewel >= 8){
				UIManager.CharAbillity_Jewel -= 8;
				CS_uiManager.Jewel_View();
				CS_uiManager.CharSkillPoint += 1;
			}
			break;
		case JewelShopMenu.Buy_Bag:
			// The bag can be bought only while its flag is not already 1.
			if(UIManager.CharAbillity_Jewel >= 8 && CS_uiManager.CharAbillity_AddBag!=1){
				UIManager.CharAbillity_Jewel -= 8;
				CS_uiManager.Jewel_View();
				CS_uiManager.CharAbillity_AddBag=1;
			}
			break;
		}

 
	}
}
