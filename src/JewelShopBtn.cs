/*
 * A shop button that either selects its own menu entry or, as the buy button, plays the click
 * sound and asks the shop manager to buy whatever entry is selected.
 */
using UnityEngine;

public class JewelShopBtn : Root_Common {
	private JewelShopManager CS_jewelManager;
	private SoundManger CS_soundManager;

	public Root_Common.JewelShopMenu This_MenuType = Root_Common.JewelShopMenu.Btn_Buy;

	// Awake
	private void Awake()
	{
		// The shop manager is looked up on the parent first, then on the grandparent.
		if (CS_jewelManager == null) {
			CS_jewelManager = transform.parent.GetComponent<JewelShopManager>();
		}

		if (CS_jewelManager == null) {
			CS_jewelManager = transform.parent.parent.GetComponent<JewelShopManager>();
		}
	}

	// 눌린 경우
	private void OnClick()
	{
		switch (This_MenuType)
		{
		case Root_Common.JewelShopMenu.Btn_Buy:
			if (CS_soundManager == null) {
				CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
			}
			CS_soundManager.SoundCenter(Root_Common.AudioStateType.Effect_BtnClick);

			CS_jewelManager.JewelShop_Buy();
			return;
		}

		CS_jewelManager.JewelShop_SelectItem (This_MenuType);
	}
}
