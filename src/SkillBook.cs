/*
 * Drives one skill slot icon in the skill window. Init runs once: it finds the UI manager and the
 * player and fills a 4-by-7 table of sprite-name prefixes, one row per skill tab. SkillSetting and
 * Skill_Init pick a prefix by tab and index and append the on or off suffix. Every fixed step, the
 * level-up sprite is shown only while skill points remain and the slot's level and prerequisite
 * rules pass. SkillUpgradeLVView shows a new level, sets is_stop when a passive reaches its cap
 * and sends the passive's effect to UIManager; Check_PassiveSkillLV clears is_stop when the level
 * is back under the cap.
 */
using UnityEngine;

public class SkillBook : Root_Common // 스킬 이미지
{
    public UISkillType UI_curType;
    public UISprite UI_skill; // 스킬 이미지
    public UISprite UI_lvup; // 레벨이 올랐을 시에
    public UILabel UI_lv; // 스킬 레벨
    public int i_skillLV; // 스킬 레벨

    public UISprite UI_baseSelect; // 노란 테두리 이미지

    /// <summary>
    /// Indexed by SkillTabState value and slot index 0 to 6; each entry plus the on or off suffix
    /// forms a sprite name.
    /// </summary>
    private string[,] Str_skillName;
    private string[] Str_skillState;

    /// <summary>
    /// Set by the first Init, so later calls from SkillSetting or Skill_Init skip the setup.
    /// </summary>
    private bool is_loading;

    UIManager CS_uiManager;
    PlayerControl CS_player;

    private bool is_skillLearn;
    /// <summary>
    /// Set once a passive has reached its last level; while set it keeps the level-up sprite hidden
    /// until Check_PassiveSkillLV clears it.
    /// </summary>
    private bool is_stop;

    private Transform Trans_this;

    /// <summary>
    /// Reads and writes the visibility of the level-up sprite, and reads false when there is no
    /// such sprite.
    /// </summary>
    public bool SkillUpgradeBtn { set { if (UI_lvup != null) { UI_lvup.enabled = value; } } get { if (UI_lvup != null) { return UI_lvup.enabled; } return false; } }
    public bool SkillLearn { set { is_skillLearn = value; } get { return is_skillLearn; } }
    private void Awake()
    {
        Trans_this = transform;
        Init();
    }

    /// <summary>
    /// Runs from Awake, or from SkillSetting or Skill_Init if one of them is called first.
    /// </summary>
    void Init()
    {
        if (is_loading) // 초기화 되지 않은 상태에서
        {
            return; // 중복 로딩 방지
        }
        is_loading = true;

        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        if (CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }

        // SkillSetting reads these through (int)SkillState.On and (int)SkillState.Off, so this
        // order has to match those values.
        Str_skillState = new string[2] { "on", "off" };
        // The rows are cast SkillTabState values, so each of the four values used must be below 4.
        Str_skillName = new string[4, 7];
        Str_skillName[(int)SkillTabState.Skill_Fire, 0] = "book_fireball_";
        Str_skillName[(int)SkillTabState.Skill_Fire, 1] = "book_fire_explosion_";
        Str_skillName[(int)SkillTabState.Skill_Fire, 2] = "book_inferno_";
        Str_skillName[(int)SkillTabState.Skill_Fire, 3] = "book_inferno_widen_";
        Str_skillName[(int)SkillTabState.Skill_Fire, 4] = "book_firewall_";
        Str_skillName[(int)SkillTabState.Skill_Fire, 5] = "book_ringoffire_";
        Str_skillName[(int)SkillTabState.Skill_Fire, 6] = "book_meteor_";

        Str_skillName[(int)SkillTabState.Skill_Ice, 0] = "book_iceball_";
        Str_skillName[(int)SkillTabState.Skill_Ice, 1] = "book_chilling_";
        Str_skillName[(int)SkillTabState.Skill_Ice, 2] = "book_frost_";
        Str_skillName[(int)SkillTabState.Skill_Ice, 3] = "book_frost_widen_";
        Str_skillName[(int)SkillTabState.Skill_Ice, 4] = "book_freezing_";
        Str_skillName[(int)SkillTabState.Skill_Ice, 5] = "book_iceblast_";
        Str_skillName[(int)SkillTabState.Skill_Ice, 6] = "book_blizzard_";

        Str_skillName[(int)SkillTabState.Skill_Lightning, 0] = "book_lightning_";
        Str_skillName[(int)SkillTabState.Skill_Lightning, 1] = "book_chaining_";
        Str_skillName[(int)SkillTabState.Skill_Lightning, 2] = "book_lightning_arrow_";
        Str_skillName[(int)SkillTabState.Skill_Lightning, 3] = "book_multishot_";
        Str_skillName[(int)SkillTabState.Skill_Lightning, 4] = "book_confuse_";
        Str_skillName[(int)SkillTabState.Skill_Lightning, 5] = "book_lightning_nova_";
        Str_skillName[(int)SkillTabState.Skill_Lightning, 6] = "book_thunderstorm_";

        // The passive row is keyed by Passive_Fastcast.
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 0] = "book_healthup_"; // 스킬 이미지는 파편이미지로
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 1] = "book_manaup_";
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 2] = "book_rush_";
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 3] = "book_focus_";
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 4] = "book_resist_";
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 5] = "book_battlemage_";
        Str_skillName[(int)SkillTabState.Passive_Fastcast, 6] = "book_fastcast_";

        // Both base slots start with the yellow border hidden; BaseSkillEnable turns it on later.
        if (UI_curType == UISkillType.BaseSkill_1) // 습득하지 않는 Base Skill 표시 off
        {
            UI_baseSelect.enabled = false;
        }
        else if (UI_curType == UISkillType.BaseSkill_2)
        {
            UI_baseSelect.enabled = false;
        }

        i_skillLV = 0;
    }

    /// <summary>
    /// With no level-up sprite the slot is skipped; with zero skill points the sprite is hidden;
    /// otherwise Check_UseSkillLimited decides. Because this runs every fixed step, the sprite
    /// follows point and level changes without any event.
    /// </summary>
    void FixedUpdate()
    {
        if (UI_lvup == null) // 레벨업 버튼 체크
        {
            return;
        }
        if (CS_uiManager.CharSkillPoint == 0)
        {
            UI_lvup.enabled = false;
        }
        else
        {
            Check_UseSkillLimited();
        }
    }

    /// <summary>
    /// The sprite is shown first and hidden only if a rule fails, so slot types with no case keep
    /// it visible. Skill_2 needs a nonzero Skill_1 value and level 5; Skill_3 needs a nonzero
    /// Skill_2 value and level 10. At level 7 with Skill_1 at 1, Skill_2 shows the button and
    /// Skill_3 does not.
    /// </summary>
    private void Check_UseSkillLimited() // 스킬 습득을 위한 캐릭터 조건
    {
        UI_lvup.enabled = true;

        int i_charLv = CS_uiManager.CharAbility_LV;
        switch (UI_curType)
        {
            case (UISkillType.Skill_1): // 스킬 구조 변경에 대한 대비 및 (마스터리 스킬 1-7은 습득전 체크 없음)
                if (i_charLv < 2)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Skill_2):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Skill_1) == 0 || i_charLv < 5)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Skill_3):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Skill_2) == 0 || i_charLv < 10)
                {
                    UI_lvup.enabled = false;
                }
                break;
            // Health and mana passives are blocked only by is_stop, with no level requirement.
            case (UISkillType.Passive_healthup):
            case (UISkillType.Passive_manaup):
                if (is_stop)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Passive_rush):
                if (is_stop)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Passive_focus): // 레벨 2 부터 습득 가능
                if (i_charLv < 2 || is_stop)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Passive_resist): // 레벨 5 부터 습득 가능
                if (i_charLv < 5 || is_stop)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Passive_battlemage): // 레벨 5 부터 습득 가능
                if (i_charLv < 5 || is_stop)
                {
                    UI_lvup.enabled = false;
                }
                break;
            case (UISkillType.Passive_fastcast): // 레벨 10 부터 습득 가능
                if (i_charLv < 10 || is_stop)
                {
                    UI_lvup.enabled = false;
                }
                break;
        }
    }

    /// <summary>
    /// Only the four tab types map to a row, and any other type falls back to row 0. i_index must
    /// be 0 to 6 or the array access throws. Skill_Ice with index 2 gives "book_frost_" plus the
    /// suffix chosen by SkillLearn.
    /// </summary>
    public void SkillSetting(UISkillType _type, int i_index) // 스킬 이미지
    {
        if (is_loading == false) // 로도 초기화
        {
            Init();
        }
        int i_tempType = 0;
        switch (_type) // 자리를 임의로 바꿔두었음
        {
            case (UISkillType.Skill_Fire):
                i_tempType = (int)SkillTabState.Skill_Fire;
                break;
            case (UISkillType.Skill_Ice):
                i_tempType = (int)SkillTabState.Skill_Ice;
                break;
            case (UISkillType.Skill_Lighting):
                i_tempType = (int)SkillTabState.Skill_Lightning;
                break;
            case (UISkillType.Passive_fastcast):
                i_tempType = (int)SkillTabState.Passive_Fastcast;
                break;
        }

        if (SkillLearn == false) // 스킬 습득 전
        {
            UI_skill.spriteName = Str_skillName[i_tempType, i_index] + Str_skillState[(int)SkillState.Off];
        }
        else // 습득 완료
        {
            UI_skill.spriteName = Str_skillName[i_tempType, i_index] + Str_skillState[(int)SkillState.On];
        }
    }

    /// <summary>
    /// Resets the slot to unlearned: the level shows 0, is_stop and SkillLearn are cleared and the
    /// off sprite is set. Rows are chosen the same way as in SkillSetting.
    /// </summary>
    public void Skill_Init(UISkillType _type, int i_index) // 버프, 아이템 초기화 함수에 해당
    {
        if (is_loading == false) // 로도 초기화
        {
            Init();
        }
        int i_tempType = 0;
        switch (_type) // 자리를 임의로 바꿔두었음
        {
            case (UISkillType.Skill_Fire):
                i_tempType = (int)SkillTabState.Skill_Fire;
                break;
            case (UISkillType.Skill_Ice):
                i_tempType = (int)SkillTabState.Skill_Ice;
                break;
            case (UISkillType.Skill_Lighting):
                i_tempType = (int)SkillTabState.Skill_Lightning;
                break;
            case (UISkillType.Passive_fastcast):
                i_tempType = (int)SkillTabState.Passive_Fastcast;
                break;
        }

        i_skillLV = 0;
        if (UI_lv != null)
        {
            UI_lv.text = i_skillLV.ToString();
        }

        is_stop = false;
        SkillLearn = false;

        UI_skill.spriteName = Str_skillName[i_tempType, i_index] + Str_skillState[(int)SkillState.Off];
    }


    private void OnClick() // 스킬 이미지 클릭시 스킬 설명 표시
    {
        BaseSkillSelect();
    }

    /// <summary>
    /// Every slot opens its description; only the two base slots also ask UIManager to move the
    /// yellow border.
    /// </summary>
    private void BaseSkillSelect() // 스킬 설명 창으로 교체
    {
        CS_uiManager.SkillDescription(UI_curType, Trans_this); // 스킬 설명창 활성화
        if (UI_curType != UISkillType.BaseSkill_1 && UI_curType != UISkillType.BaseSkill_2) // base_skill 둘다 아닐 시 마무리
        {
            return;
        }

        CS_uiManager.BaseSkillSelect(UI_curType); // UI 매니저에서 노란테두리 표시 교체
    }

    public void BaseSkillEnable(bool is_enable) // UImanger에서 v1, v2 비교후 사용
    {
        if (UI_baseSelect != null)
        {
            UI_baseSelect.enabled = is_enable;
        }
    }

    /// <summary>
    /// i_addLV is the new level to show, not an amount to add, and a negative value shows as 0. Any
    /// call marks the slot as learned. Check_PassiveSkillLV runs first and may clear is_stop; if it
    /// is still set, the sprite is hidden and no passive effect is sent.
    /// </summary>
    public void SkillUpgradeLVView(int i_addLV) // 레벨업 버튼
    {
        if (UI_lv == null)
        {
            return;
        }

        if (SkillLearn == false)
        {
            SkillLearn = true;
        }

        i_skillLV = i_addLV;
        if (i_skillLV < 0)
        {
            i_skillLV = 0;
        }

        UI_lv.text = i_skillLV.ToString();

        Check_PassiveSkillLV();

        if (is_stop == true)
        {
            UI_lvup.enabled = false;
            return;
        }


        // On the call that reaches the cap, is_stop is set and the effect below is still sent
        // once. Health and mana stop above 4, the other passives above 6.
        switch (UI_curType) // 각 스킬별 체크
        {
            case(UISkillType.Passive_healthup): // HP
                if(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_healthup) > 4) // 마지막 스킬 레벨업(UImanger 기준은 5이지만 0을 포함하여 문구표시를 4)
                {
                    is_stop = true;
                }
                CS_uiManager.ItemSkillOption_HP_MP_Controll(UIUpdateType.HP, 0); // Health Up
			break;
		case(UISkillType.Passive_manaup): // MP
			if(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_manaup) > 4) // 마지막 스킬 레벨업(UImanger 기준은 5이지만 0을 포함하여 문구표시를 4)
			{
				is_stop = true;
			}
			CS_uiManager.ItemSkillOption_HP_MP_Controll(UIUpdateType.MP, 0); // Mana Up
			break;
		case(UISkillType.Passive_rush): // speed
			// At rush level 7, is_stop is set and Rush_Option returns 0.15 for that level.
			if(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_rush) > 6)			// 마지막 스킬 레벨업
			{
				is_stop = true;
			}
			CS_uiManager.SkillOption_Rush(Rush_Option());
			break;
		case(UISkillType.Passive_focus): // MP Restore
			if(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_focus) > 6) // 마지막 스킬 레벨업
			{
				is_stop = true;
			}
			CS_uiManager.ItemOption_RecoverMp(ItemType.Item_Potion_MP, 0f);
			break;
		case(UISkillType.Passive_resist): // ResistPoison
			if(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_resist) > 6) // 마지막 스킬 레벨업
			{
				is_stop = true;
			}
			CS_uiManager.ItemSkillOption_ResistPoison(0.05f);
			break;
        case (UISkillType.Passive_battlemage): // battlemage
            if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_battlemage) > 6) // 마지막 스킬 레벨업
            {
                is_stop = true;
            }
            // The battlemage fraction comes from BattleMage_Option, based on the current
            // battlemage level.
            CS_uiManager.ItemSkillOption_Battlemage(BattleMage_Option());
            break;
        case (UISkillType.Passive_fastcast): // fast cast
            if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_fastcast) > 6) // 마지막 스킬 레벨업
            {
                is_stop = true;
            }
            CS_uiManager.ItemSkillOption_Fastcast(0f); // skill,item에 의한 값 적용
            break;
        }
    }

    /// <summary>
    /// Uses the same caps as SkillUpgradeLVView, so a passive that drops back to its cap or below
    /// can be levelled up again.
    /// </summary>
    private void Check_PassiveSkillLV() // 다시 레벨업이 가능하여짐
    {
        switch (UI_curType)
        {
            case (UISkillType.Passive_healthup):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_healthup) <= 4) // 마지막 스킬 레벨업(UImanger 기준은 5이지만 0을 포함하여 문구표시를 4보다 크면)
                {
                    is_stop = false;
                }
                break;
            case (UISkillType.Passive_manaup):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_manaup) <= 4) // 마지막 스킬 레벨업(UImanger 기준은 5이지만 0을 포함하여 문구표시를 4보다 크면)
                {
                    is_stop = false;
                }
                break;
            case (UISkillType.Passive_rush):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_rush) <= 6) // 마지막 스킬 레벨업
                {
                    is_stop = false;
                }
                break;
            case (UISkillType.Passive_focus):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_focus) <= 6) // 마지막 스킬 레벨업 6보다 이하면
                {
                    is_stop = false;
                }
                break;
            case (UISkillType.Passive_resist):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_resist) <= 6) // 마지막 스킬 레벨업
                {
                    is_stop = false;
                }
                break;
            case (UISkillType.Passive_battlemage):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_battlemage) <= 6) // 마지막 스킬 레벨업
                {
                    is_stop = false;
                }
                break;
            case (UISkillType.Passive_fastcast):
                if (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_fastcast) <= 6) // 마지막 스킬 레벨업
                {
                    is_stop = false;
                }
                break;
        }
    }


    /// <summary>
    /// Maps the battlemage level to a fraction: 0 and 1 give 0.15, and each level up to 6 adds
    /// 0.05, so level 4 gives 0.30. Any higher level gives 0.45.
    /// </summary>
    private float BattleMage_Option() // skill 
    {
        float f_temptmp = 0f;
        switch(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_battlemage))
        {
            case 0:
            case 1:
                f_temptmp = 15f / 100f;
                break;
            case 2:
                f_temptmp = 20f / 100f;
                break;
            case 3:
                f_temptmp = 25f / 100f;
                break;
            case 4:
                f_temptmp = 30f  / 100f;
                break;
            case 5:
                f_temptmp = 35f / 100f;
                break;
            case 6:
                f_temptmp = 40f / 100f;
                break;
            default:
                f_temptmp = 45f / 100f;
                break;
        }
        return f_temptmp;
    }

    /// <summary>
    /// Rush level 0 gives no bonus and level 1 gives 0.05. Each level up to 6 adds 0.01, so level 6
    /// gives 0.10; any higher level gives 0.15.
    /// </summary>
    private float Rush_Option()
    {
        float f_temptmp = 0f;
        switch (CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_rush))
        {
            case 0:
                f_temptmp = 0f;
                break;
            case 1:
                f_temptmp = 0.05f;
                break;
            case 2:
                f_temptmp = 0.06f;
                break;
            case 3:
                f_temptmp = 0.07f;
                break;
            case 4:
                f_temptmp = 0.08f;
                break;
            case 5:
                f_temptmp = 0.09f;
                break;
            case 6:
                f_temptmp = 0.1f;
                break;
            default:
                f_temptmp = 0.15f;
                break;
        }
        return f_temptmp;
    }
}
