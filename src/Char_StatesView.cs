/*
 * Fills a character status window. Each time the window is enabled, it hands its own GameObject to
 * the UIManager. StateWindow_Setting then sets a portrait sprite from the skill type and writes
 * level, experience, resources and combat stats into the label array, rounding float values for
 * display. The UIManager is found by tag in Awake, and OnEnable repeats the lookup if the field is
 * still null.
 */
using UnityEngine;

public class Char_StatesView : Root_Common {

    private UIManager CS_uiManager;

    /// <summary>
    /// StateWindow_Setting writes indices 0 through 10, so at least eleven labels must be assigned
    /// here. Index 7 and above are HP recovery, MP recovery, resistance and death count.
    /// </summary>
    public UILabel[] Label_info;    //--- 0 : Level, 1 : Exp, 2 : HP, 3 : MP, 4 : Gold, 5 : Jewel, 6 : SkillDamage
    
    //--- Character (Fire, Ice, Lighting)
    public UISprite UI_charImage;

    private GameObject GObj_this;

    private void Awake()
    {
        GObj_this = gameObject;

        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
    }

    private void OnEnable()
    {
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        // Runs on every enable, so the UIManager receives this window again each time it is shown.
        CS_uiManager.CharStateWindowView(GObj_this);
    }
    
    public void StateWindow_Setting(UISkillType charType, int LV, float f_Exp, float f_ExpMax, float f_curHP, float f_curMP, int i_curGold, int i_curJewel, float f_skillDamage, float f_hp_recovery, float f_mp_recovery, float f_resistance, int i_death)
    {
        //------------------------------------ [ LayOut ] ---------------------------------------

        string s_img = string.Empty;
        // A charType outside these three cases leaves s_img at its initial value, and that value
        // is still assigned to the sprite below.
        switch (charType)
        {
            case UISkillType.Skill_Fire:
                s_img = "wizard_red";
                break;
            case UISkillType.Skill_Ice:
                s_img = "wizard_blue";
                break;
            case UISkillType.Skill_Lighting:
                s_img = "wizard_yelloew";
                break;
        }

        UI_charImage.spriteName = s_img;
        
        Label_info[0].text = LV.ToString();
        // Both values are rounded before joining, e.g. 12.6 and 100.0 display as "13 / 100".
        Label_info[1].text = Mathf.RoundToInt(f_Exp).ToString() + " / " + Mathf.RoundToInt(f_ExpMax).ToString();
        Label_info[2].text = Mathf.RoundToInt(f_curHP).ToString();
        Label_info[3].text = Mathf.RoundToInt(f_curMP).ToString();
        Label_info[4].text = i_curGold.ToString();
        Label_info[5].text = i_curJewel.ToString();

        Label_info[6].text = Mathf.RoundToInt(f_skillDamage).ToString();
        // Recovery rates are shown scaled by 1000 and resistance by 100, e.g. an HP recovery of
        // 0.004 displays as 4 and a resistance of 0.35 as 35.
        Label_info[7].text = Mathf.RoundToInt(f_hp_recovery * 1000).ToString();
        Label_info[8].text = Mathf.RoundToInt(f_mp_recovery * 1000).ToString();
        Label_info[9].text = Mathf.RoundToInt(f_resistance * 100).ToString();
        Label_info[10].text = i_death.ToString();
    }

}
