/*
 * Runs the ad-reward menu: the player picks a buff from the list panel and confirms it on the
 * select panel, and the cost is paid from the ad view count on UIManager. Timed buffs go to
 * UseBuffManager, while jewel, potion, gold and skill-point rewards are applied at once. When the
 * count is too low, a result panel shows for about a second before the list returns. The three
 * panels in GObj_Menus are indexed by BUffMenu, and one is shown at a time.
 */
using UnityEngine;
using System.Collections;

public class ADBuffManager : Root_Common
{
    public enum BUffMenu
    {
        List,
        Select,
        Result
    }

    public GameObject[] GObj_Menus;

    public UISprite UI_selectMenu;

	public BuffList			curSelectBuffMenu;

	public UseBuffManager	CS_useBuffManager;

	UIManager				CS_uiManager;

    /// <summary>
    /// Sprite names are indexed by the BuffList integer value, so the first fifteen BuffList values
    /// must follow this order; SelectBuffMenu and UseBuffManager.Order both read them this way.
    /// </summary>
    string[] Str_buffName;

    void Awake()
    {
        Str_buffName = new string[15];
        Str_buffName[0] = "txt_gold_25";
        Str_buffName[1] = "txt_exp_25";
        Str_buffName[2] = "txt_life_25";
        Str_buffName[3] = "txt_mana_25";
        Str_buffName[4] = "txt_rush_10";
        Str_buffName[5] = "txt_gold_100";
        Str_buffName[6] = "txt_exp_100";
        Str_buffName[7] = "txt_life_100";
        Str_buffName[8] = "txt_mana_100";
        Str_buffName[9] = "txt_rush_25";
        Str_buffName[10] = "txt_ad_to_jewel";
        Str_buffName[11] = "txt_ad_to_3life";
        Str_buffName[12] = "txt_ad_to_3mana";
        Str_buffName[13] = "txt_ad_to_5000g";
        Str_buffName[14] = "txt_ad_to_skill";
    }

    void OnEnable()
    {
		// Every enable resets the menu to the list panel, so a half-finished selection is dropped.
		if (CS_uiManager == null)
		{
		    CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}
        GObj_Menus[(int)BUffMenu.List].SetActive(true);
		GObj_Menus[(int)BUffMenu.Select].SetActive(false);
		GObj_Menus[(int)BUffMenu.Result].SetActive(false);
    }

    public void SelectBuffMenu(BuffList _type)
    {
        GObj_Menus[(int)BUffMenu.List].SetActive(false);
        GObj_Menus[(int)BUffMenu.Select].SetActive(true);
        // Remembered for SelectBuff_Result, which runs later from the Yes or No button and gets no
        // buff type of its own.
        curSelectBuffMenu = _type;
        UI_selectMenu.spriteName = Str_buffName[(int)_type];
    }

    public void SelectBuff_Result(BuffList _type)
    {
        if (_type == BuffList.Btn_Yes)
        {
            // Example: GetGold5000 costs 10, so with 12 views the count drops to 2 and 5000 gold
            // is added; with 9 views nothing is spent and the result panel appears.
            int _buffCost = BuffCost(curSelectBuffMenu);
            
			if (CS_uiManager.CharAbillity_ADViewCount >= _buffCost)
            {
				CS_uiManager.CharAbillity_ADViewCount -= _buffCost;

                GObj_Menus[(int)BUffMenu.Select].SetActive(false);
                GObj_Menus[(int)BUffMenu.List].SetActive(true);

                // These rewards are one-shot and never reach UseBuffManager, so they take no timer
                // slot.
                if (curSelectBuffMenu == BuffList.Jewel1 || curSelectBuffMenu == BuffList.HPPotion3
                    || curSelectBuffMenu == BuffList.MPPotion3 || curSelectBuffMenu == BuffList.GetGold5000
                    || curSelectBuffMenu == BuffList.SkillPoint1)
                {
                    NotBuffADEffect(curSelectBuffMenu);
                    return;
                }
                if (CS_useBuffManager != null)
                {
                    CS_useBuffManager.Order(curSelectBuffMenu, Str_buffName[(int)curSelectBuffMenu]);
                }
            }
            else
            {
                GObj_Menus[(int)BUffMenu.Select].SetActive(false);
                StartCoroutine(SelectBuff_ResultAction());
            }
        }
        else
        {
            GObj_Menus[(int)BUffMenu.Select].SetActive(false);
            GObj_Menus[(int)BUffMenu.List].SetActive(true);
        }
    }

    IEnumerator SelectBuff_ResultAction()
    {
        GObj_Menus[(int)BUffMenu.Result].SetActive(true);

        // Counts down by frame time, so the panel stays up for at least one second of game time at
        // any frame rate.
        float _f_time = 1.0f;

        do
        {
            _f_time -= Time.deltaTime;
            yield return null;
        } while (_f_time > 0);

        GObj_Menus[(int)BUffMenu.Result].SetActive(false);
        GObj_Menus[(int)BUffMenu.List].SetActive(true);
    }

    int BuffCost(BuffList _type)
    {
        switch (_type)
        {
            case BuffList.Gold25:
            case BuffList.Exp25:
            case BuffList.Life25:
            case BuffList.Mana25:
            case BuffList.Rush10:
                return 1;

            case BuffList.Gold100:
            case BuffList.Exp100:
            case BuffList.Life100:
            case BuffList.Mana100:
            case BuffList.Rush25:
            case BuffList.Jewel1:
            case BuffList.HPPotion3:
            case BuffList.MPPotion3:
                return 3;

			case BuffList.GetGold5000:
				return 10;

			case BuffList.SkillPoint1:
				return 20;
        }

        // Any type not listed, including the Yes/No values, costs 1.
        return 1;
    }

    void NotBuffADEffect(BuffList _type)
    {
        switch (_type)
        {
            case BuffList.Jewel1:
                // The jewel count is static on UIManager, so the view is refreshed through the
                // instance afterwards.
                UIManager.CharAbillity_Jewel += 1;
				CS_uiManager.Jewel_View();
                break;

            case BuffList.HPPotion3:
				CS_uiManager.PotionCenter(true, UIUpdateType.HP, 3);
                break;

            case BuffList.MPPotion3:
				CS_uiManager.PotionCenter(true, UIUpdateType.MP, 3);
                break;
            case BuffList.GetGold5000:
				CS_uiManager.CharAbility_Gold += 5000;
                break;
            case BuffList.SkillPoint1:
				CS_uiManager.CharSkillPoint += 1;
                break;
        }
    }
}
