/*
 * A skill or potion button: a click, accepted only while the skill is learned and no cooldown is
 * running, asks the UIManager found by tag to use the skill (BtnType) or the potion (PotionType,
 * f_potionValue), and only a true reply starts the cooldown. Update then counts f_coolTime down
 * and shows what is left as UI_coolTime's fill, from 1 down to 0.
 */
using UnityEngine;

public class UIBtn : Root_Common
{
    public UIBtnType BtnType;               // 스킬 버튼 종류
    public bool is_potion;                  // 포션 버튼
    public UIUpdateType PotionType;         // 포션 HP / MP
    public float f_potionValue = 10000f;    // 포션 회복량 (최대치까지)

    public UISprite UI_icon;                // 스킬 아이콘
    public UISprite UI_coolTime;            // 쿨타임 가림막 (fillAmount)
    public bool is_usedSkill = true;        // 배운 스킬인지

    private float f_coolTimeMax;
    private float f_coolTime;

    UIManager CS_uiManager;

    /// <summary>
    /// Sets the full cooldown used from the next successful click on, not the running countdown;
    /// with 0 no cooldown ever starts.
    /// </summary>
    public float Set_CoolTime
    {
        get { return f_coolTimeMax; }
        set { f_coolTimeMax = value; }
    }

    //스킬 잠금 / 해제 : 잠기면 가리고 쿨타임 초기화
    public bool Set_UsedSkill
    {
        get { return is_usedSkill; }
        set
        {
            is_usedSkill = value;
            f_coolTime = 0f;
            UI_coolTime.fillAmount = is_usedSkill ? 0f : 1f;
        }
    }

    public void ChangeSkillType(string Str_spriteName)
    {
        UI_icon.spriteName = Str_spriteName;
    }

    void OnClick()
    {
        if (!is_usedSkill || f_coolTime > 0f) return;

        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }

        bool is_use;
        if (is_potion)
        {
            is_use = CS_uiManager.PotionCenter(PotionType, f_potionValue);
        }
        else
        {
            is_use = CS_uiManager.UseSkill(BtnType);
        }

        //사용 성공시 쿨타임 시작
        if (is_use)
        {
            f_coolTime = f_coolTimeMax;
        }
    }

    void Update()
    {
        if (f_coolTime <= 0f) return;

        f_coolTime -= Time.deltaTime;
        if (f_coolTime < 0f)
        {
            f_coolTime = 0f;
        }
        // Remaining over full: 0.5 s left of a 2 s cooldown gives a fill of 0.25.
        UI_coolTime.fillAmount = f_coolTime / f_coolTimeMax;
    }
}
