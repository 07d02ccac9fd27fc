/*
 * Keeps the player's live numbers and pushes each change into the matching sprite fill, label or
 * window. These are HP, MP, experience, level, skill points, gold, jewels, potion stock, skill
 * levels and the item, buff and passive modifiers. Other scripts call in with events such as enemy
 * hits, kills, skill casts, potion use, shop prices and NPC menu choices. Most HP and MP changes
 * pass through Set_UIUpdateType, which clamps the value, redraws the bar and clears is_play when
 * HP reaches zero; is_play in turn gates regeneration, skill use, potions and damage. Awake finds
 * the player and the optional PlayerInfo, sets is_play and runs Init, and Start then finds the
 * other managers, hides the windows and builds the damage-number pool. Timed effects run as
 * coroutines on this component: regeneration, the gold counter, poison ticks, the level-up badge
 * and the skill tooltip.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Nested enums of Root_Common such as UIUpdateType, SceneType, SpawnList and EnemyClass drive
/// almost every switch here. Many arrays are indexed by casting those enum values to int, so array
/// layouts set in the inspector must follow the enum order.
/// </summary>
public class UIManager : Root_Common {

    /*UI*/
    public UIBtn[] UIBtn_Menus;
    /// <summary>
    /// Pause-menu buttons toggled by PauseCenter. Entries 1 and 2 form the pause set and 3 and 4
    /// the death set. Entry 5 is the notice that Revival_notEnoughJewel shows alone, so the array
    /// needs at least six entries.
    /// </summary>
    public UI_PauseBtn[] UIPauseBtn_Menus;
    /// <summary>
    /// Fill sprites indexed by the int value of UIUpdateType. Set_UIUpdateType writes the HP and MP
    /// entries, and Set_CharExp_Accumulation writes entry 2 as the experience bar.
    /// </summary>
    public UISprite[] UI_charState;
    /// <summary>
    /// NPC panels indexed by the int value of NPC_Menus; UINPCWIndow_Init hides the active ones and
    /// skips null slots.
    /// </summary>
    public GameObject[] GObj_NPC;
    /// <summary>
    /// Extra windows indexed by the int value of UIWindowOtherType, including the result panels
    /// used by the trade and skill-reset coroutines, so the array must follow that enum's order.
    /// </summary>
    public GameObject[] GObj_uiWindowOther;
    /// <summary>
    /// Jewel labels; Jewel_View writes indices 0, 1 and 2, so this array needs at least three
    /// entries.
    /// </summary>
    public UILabel[] UI_Jewels;
    public UILabel UI_ADViewCount;



    /*변수*/
    public bool is_play;
    /// <summary>
    /// Death total; the DeathCount property writes it to PlayerInfo, a direct write to this public
    /// field does not.
    /// </summary>
    public int i_DeathCount;

    //UI 업데이트 관련
    private float[] f_naturalHealing;
    /// <summary>
    /// Current HP, MP and experience in slots 0, 1 and 2, matching the int values Set_UIUpdateType
    /// indexes with. Init allocates four slots; the shown code reads only the first three.
    /// </summary>
    public float[] f_charEnergy;

    //캐릭터 스킬 포인트
    private int i_charSkillPoint;
    public UILabel UI_charSkillPoint;

    //플레이어 레벨
    private int i_charLV;
    public UILabel UI_charLV;
    public UISprite UI_charLVUpImage;

    /// <summary>
    /// Experience needed to leave each level, indexed by level: at level 3 the threshold is 1400,
    /// and the surplus carries over after each level-up.
    /// </summary>
    private float[] f_charLVExpMaxs;

    //아이템 옵션 - 에너지
    private float[] f_energyMax;    //hp,mp,exp맥스 값
    /// <summary>
    /// Floor for every gauge, zero after Init; HP at or below it stops play.
    /// </summary>
    private float f_energyMin;

    //연동 스크립트
    private PlayerControl CS_player;
    /// <summary>
    /// PlayerInfo found by tag in Awake. It may be missing, and each save or load call below checks
    /// it for null, so the manager still runs without persistence.
    /// </summary>
    private PlayerInfo CS_superManager;
    private SoundManger CS_soundManager;

    //조이스틱
    private GameObject[] GObj_joystick;
    /// <summary>
    /// Six right-stick textures in pairs per element: fire uses 0 and 1, ice 2 and 3, lightning 4
    /// and 5. The first of each pair is for BaseSkill_1 and the second for BaseSkill_2.
    /// </summary>
    public Texture2D[] Tex_joystick;

    //윈도우 리스트 활성화
    public GameObject[] GObj_ScrollList;

    //UI윈도우
    public GameObject[] GObj_UIWindow;
    /// <summary>
    /// Main window now open, or Btn_NULL when none. Its int value indexes GObj_UIWindow and is the
    /// starting point when cycling left and right.
    /// </summary>
    public UIWindowType CurUiWindowType;


    //보스 체력바
    public UISlider UISlider_BossHPBar;


    //게이트 웨이
    public GateWayList CS_GateWay;
    /// <summary>
    /// Scene index last visited, saved through LastHaveSeen and handed to the gateway list each
    /// time the list is built.
    /// </summary>
    private int i_lastHaveSeen_SceneIndex;

    //스킬 설명창
    private bool is_description;
    /// <summary>
    /// Seconds the tooltip has been up; SkillDescription sets it back to zero on each tap, which
    /// restarts the three-second window.
    /// </summary>
    private float _f_descriptionTime;

    //스킬 설명창 위치
    private Vector3[] Vec3_descriptionPos;

    /// <summary>
    /// One tooltip sprite shared by all skills; SkillDescription moves it under the tapped icon and
    /// swaps its sprite name.
    /// </summary>
    public UISprite UI_description;



    //포탈 기능
    private bool is_portal;

    public UISprite UI_portal;

    //포탈매니저
    PortalManager CS_portalManager;

    //데미지 텍스트뷰
    public Transform Trans_viewHitDamagePos;
    public Transform Trans_viewHitDamage;
    /// <summary>
    /// Pool of damage-number objects, built with 50 items in Start and disposed on application
    /// quit; used items go back through SkillDamageView_Rest.
    /// </summary>
    public Memory_Pool Pool_viewHitDamage;

    //스킬 레벨에 대한 UI
    public UISprite UI_skillTypeCharView;
    public UISprite UI_skillTypeName;
    /// <summary>
    /// One SkillBook per skill slot, indexed by the int value of UISkillType; its length sizes the
    /// level, flag and item-bonus arrays in Init.
    /// </summary>
    public SkillBook[] SkillTree;
    private int[] i_SkillLV;        //스킬북 레벨 관리
    /// <summary>
    /// When true, the level stored for that slot already contains the item levels
    /// (i_ItemOption_AllSkill plus the slot's i_itemOptionSkillLV). The bonus methods then take the
    /// old amount out before adding the new one, and the reset refund leaves those levels out.
    /// </summary>
    private bool[] is_ApplyAllSkill;    //스킬에 올스킬 수치 적용했는지에 대한 체크
    /// <summary>
    /// Extra levels given to each slot by equipped items, never below zero. The value is kept even
    /// while the skill is unlearned, so SkillUpgrade can add it on first learning.
    /// </summary>
    private int[] i_itemOptionSkillLV;

    //이벤트 던전 스크립트
    public EventDungeon_UI CS_eventDungeonUI;

    //층 표시UI
    public UILabel UI_floor;

    //카메라 스크립트
    public AttachCam CS_cam;

    //골드 관련 UI
    public UILabel UI_charGold;
    public UILabel UI_inventoryGold;

    //상점 관련 UI
    public UILabel UI_store_Jewel;
    public UILabel UI_store_Gold;
    public UILabel UI_store_BuyPrice;
    public UILabel UI_store_SellPrice;

    //스킬 템 
    public UILabel UI_keppPotion_HP;
    /// <summary>
    /// Potion stock; each change through PotionCenter writes it to PlayerInfo and to the matching
    /// label.
    /// </summary>
    private int i_keepPotion_HP_Count;
    public UILabel UI_keppPotion_MP;
    private int i_keepPotion_MP_Count;

    //캐릭터 가방 추가량
    public int i_myAddBag;

    //캐릭터 젬 골드 ect.
    private static int i_myJewel;
    private int i_myADViewCount;
    private int i_myGold;
    /// <summary>
    /// Gold picked up but not yet added to the balance; GetGoldTimer commits it to CharAbility_Gold
    /// when its window ends.
    /// </summary>
    private int i_getGold;
    /// <summary>
    /// Length of the pickup window in seconds; each new pickup during it resets the elapsed time,
    /// so a chain of pickups keeps one window open.
    /// </summary>
    private float f_getGoldTimeMax = 2.0f;
    private float f_getGoldTime;

    /// <summary>
    /// Counter value on screen when the latest pickup arrived; the next count animation starts from
    /// it.
    /// </summary>
    private int i_tempSaveGold;
    /// <summary>
    /// Value the pickup counter is showing right now.
    /// </summary>
    private int i_tempGold;
    /// <summary>
    /// True while a GetGoldTimer coroutine runs, so later pickups join it instead of starting a
    /// second one.
    /// </summary>
    private bool is_getGold;

    //특수 맵
    private Enemy_SpawnArea CS_lockedRoom;
    private bool is_playing_LockedRoom;
    private int i_lockedRoomCount;

    //트랩
    private float f_poisonTrapTime;
    /// <summary>
    /// Length of one poison exposure in seconds; with one tick per whole second it gives up to
    /// seven ticks.
    /// </summary>
    private float f_poisonTrapTimeMax = 7.0f;
    /// <summary>
    /// Next whole second at which a poison tick is due; set back to 1 by each new exposure.
    /// </summary>
    private int i_poisonTrapCount;

    //죽었을때 UI
    public UISprite UI_dieBG;
    public bool is_invincible;

    //사망시 + 퍼즈 UI 인벤토리 UI 가 구현되었을때 UI나올 시간 멈추기.
    private bool is_gui;

    //UI조작을 방해하지 않기 위함.
    private Camera UICam;
    private Camera playCam;

    //보스 체력바
    private bool is_bossHPBar;
    

    //아이템 옵션 값 변수들 ( 액티브 관련 기능 제외 )

    private float f_baseRecoverHp;
    /// <summary>
    /// Base regeneration per frame, 0.005 for HP and 0.013 for MP, set in Init. Item, buff and
    /// no-action bonuses are computed as multiples of these.
    /// </summary>
    private float f_baseRecoverMp;

    /// <summary>
    /// Each per-item field keeps the latest contribution from that slot; the same amount is added
    /// into f_naturalHealing when the option is applied.
    /// </summary>
    private float f_ItemOption_RecoverMp_Ring;
    private float f_ItemOption_RecoverMp_Staff;
    private float f_ItemOption_RecoverMp_Amulet;
    public float f_BuffOption_RecoverMp;

    private float f_ItemOption_RecoverHp_Ring;
    private float f_ItemOption_RecoverHp_Staff;
    private float f_ItemOption_RecoverHp_Amulet;
    public float f_BuffOption_RecoverHp;


    private float f_ItemOption_AddDamage;      //데미지 증가
    private float f_ItemOption_AddEXP;         //경험치 증가

    private float f_ItemOption_AddGold;             //골드 증가

    /// <summary>
    /// Move-speed bonuses: the item part is summed over calls and the passive part is replaced on
    /// each call; the player receives their sum.
    /// </summary>
    private float f_ItemOption_Rush;
    private float f_SkillOption_Rush;

    private float f_ItemOption_PoisonResist;

    /// <summary>
    /// Fraction taken off skill mana costs; ItemSkillOption_Battlemage replaces it rather than
    /// summing.
    /// </summary>
    private float f_ItemOption_BattleMage;          //마나 소모 최소화

    /// <summary>
    /// Cast-speed bonus summed from items and passed whole to the player on each change.
    /// </summary>
    private float f_ItemOption_FastCast;

    /// <summary>
    /// Gauge transforms: Setting_HPMPBar positions indices 0 (HP) and 1 (MP) and scales indices 2
    /// (HP) and 3 (MP).
    /// </summary>
    public Transform[] Trans_HpMpLVManager;
    /// <summary>
    /// Health and mana levels from items, added to the matching passive level when the gauge size
    /// and maximum are chosen.
    /// </summary>
    private int i_ItemOption_LifeUp;
    private int i_ItemOption_ManaUp;

    /// <summary>
    /// Fraction of non-poison enemy damage removed, summed from items.
    /// </summary>
    private float f_ItemOption_ShieldDamage;
    /// <summary>
    /// MP regeneration now added by the focus passive, kept so it can be taken out before a new
    /// amount goes in.
    /// </summary>
    private float f_PassiveOption_RecoverMp;
    /// <summary>
    /// Levels added to every learned skill by items, never below zero.
    /// </summary>
    private int i_ItemOption_AllSkill;

    
    #region UI
    /// <summary>
    /// Shows or hides the death background together with the flag. PauseCenter raises it for the
    /// pause and death menus and lowers it for the other menu actions.
    /// </summary>
    public bool SampleGUI {
        get { return is_gui; }
        set { is_gui = value; UI_dieBG.gameObject.SetActive(is_gui); }
    }

    /// <summary>
    /// When true, EnemyDamage still cancels portal channelling and plays the hit reaction but deals
    /// no damage; InfoSet_CharEXP_Error_delay clears it.
    /// </summary>
    public bool Invincible {
        get { return is_invincible; }
        set { is_invincible = value; }
    }

    /// <summary>
    /// The setter does not store an exact figure: after the raw store it adds one HP regeneration
    /// step through Set_UIUpdateType, which also clamps and redraws. With regen 0.005 and max 25,
    /// assigning 10 leaves 10.005. While is_play is false, only the raw value is kept and the bar
    /// is not redrawn.
    /// </summary>
    public float CharEnergy_HP
    {
        get { return f_charEnergy[0]; }
        set { 
                f_charEnergy[0] = value;
                Set_UIUpdateType(UIUpdateType.HP, f_naturalHealing[0]);
            }
    }

    /// <summary>
    /// MP follows the same pattern, adding one MP regeneration step after the raw store.
    /// </summary>
    public float CharEnergy_MP
    {
        get { return f_charEnergy[1]; }
        set { f_charEnergy[1] = value;
                Set_UIUpdateType(UIUpdateType.MP, f_naturalHealing[1]);
            }
    }

    /// <summary>
    /// Raw store only, with no clamp, bar update or save; Set_CharExp_Accumulation does those after
    /// changing it.
    /// </summary>
    public float CharEnergy_EXP
    {
        get { return f_charEnergy[2]; }
        set { f_charEnergy[2] = value; }
    }
    #endregion

    /// <summary>
    /// Writing the total refreshes its label and saves it. The save reads the property back, so it
    /// records the value just assigned.
    /// </summary>
    public int CharSkillPoint
    {
        get { return i_charSkillPoint; }
        set 
        {   i_charSkillPoint = value;
            UI_charSkillPoint.text = i_charSkillPoint.ToString();

            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.SkillPoint,
                                                    0, CharSkillPoint);
            }
        }
    }

    /// <summary>
    /// Refreshes the level label and saves it; Set_CharExp_Accumulation and CharStateWindowView
    /// index f_charLVExpMaxs with this value.
    /// </summary>
    public int CharAbility_LV
    {
        get { return i_charLV; }
        set
        {
            i_charLV = value;
            UI_charLV.text = i_charLV.ToString();

            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.LV,
                                                    0, CharAbility_LV);
            }
        }
    }


    /// <summary>
    /// Saves first, then refreshes the inventory and store labels through GoldView_. There is no
    /// lower bound, so StoreItemClac checks the balance before subtracting.
    /// </summary>
    public int CharAbility_Gold
    {
        get { return i_myGold; }
        set 
        {   i_myGold = value;
            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.Gold,
                                                    0, CharAbility_Gold);
            }


            GoldView_();
        }
    }

    /// <summary>
    /// Static, so the jewel count is shared by every UIManager and outlives scene loads. The setter
    /// neither saves nor redraws, so callers follow a change with Jewel_View.
    /// </summary>
    public static int CharAbillity_Jewel
    {
        get { return i_myJewel; }
        set { i_myJewel = value; }
    }

    /// <summary>
    /// Saves the jewel count through PlayerInfo's own jewel call, then writes it to all three jewel
    /// labels.
    /// </summary>
    public void Jewel_View()
    {
        if (CS_superManager != null)
        {
            CS_superManager.Record_PlayerInfo_Jewel(CharAbillity_Jewel);
        }

        UI_Jewels[0].text = i_myJewel.ToString();
        UI_Jewels[1].text = i_myJewel.ToString();
        UI_Jewels[2].text = i_myJewel.ToString();
    }

    /// <summary>
    /// Extra bag capacity, saved on each change; no label is refreshed here.
    /// </summary>
    public int CharAbillity_AddBag {
        get { return i_myAddBag; }
        set { i_myAddBag = value;
              if (CS_superManager != null)
                {
                    CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.AddBag,
                                                        0, CharAbillity_AddBag);
                }
            }
    }

    /// <summary>
    /// Ad-view total, saved and then shown on UI_ADViewCount; UIWindow_other adds one each time the
    /// ad buff window opens.
    /// </summary>
    public int CharAbillity_ADViewCount
    {
        get { return i_myADViewCount; }
        set
        {
            i_myADViewCount = value;
            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.ADViewCount, 
                                                    0, CharAbillity_ADViewCount);
            }

            UI_ADViewCount.text = i_myADViewCount.ToString();
        }

    }

    /// <summary>
    /// Saved on each change and read by Call_GateWayList to build the gateway list.
    /// </summary>
    public int LastHaveSeen {
        get { return i_lastHaveSeen_SceneIndex; }
        set { i_lastHaveSeen_SceneIndex = value;
            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.LastSceneIndex,
                                                    0, i_lastHaveSeen_SceneIndex);
            }

        }
    }

    /// <summary>
    /// Saved on each change through PlayerInfo.
    /// </summary>
    public int DeathCount
    {
        get { return i_DeathCount; }
        set { i_DeathCount = value;
            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.DeathCount,
                                                    0, DeathCount);
            }
        }
    }

    //경힘치 누적 ( 외부 클래스 접근 )
    public void Set_CharExp_Accumulation(float f_value)
    {
        // From level 40 on, no experience is kept: the bar is emptied and the call returns before
        // the bonus, the level loop or the save.
        if(CharAbility_LV >= 40)
        {
            UI_charState[2].fillAmount = 0f;
            return;
        }

        // The item bonus is a fraction of the incoming amount: 100 experience with
        // f_ItemOption_AddEXP 0.2 becomes 120.
        if(f_ItemOption_AddEXP != 0)
        {
            float _tempExp = f_value * f_ItemOption_AddEXP;
            f_value += _tempExp;
        }

        CharEnergy_EXP += f_value;
 
        // Levels up as many times as the total allows, carrying the remainder. At level 1 with 350
        // stored, adding 120 gives 470, which passes 400 and leaves 70 at level 2 with one more
        // skill point. The next check against 800 ends the loop. While is_play is false the
        // experience is added but no level-up runs.
        while (is_play)
        {
            if(CharEnergy_EXP >= f_charLVExpMaxs[CharAbility_LV])
            {
                 CharEnergy_EXP -= f_charLVExpMaxs[CharAbility_LV];
                 CharAbility_LV++;
                 CharSkillPoint++;
                // Going from level 0 to 1 grants the level and point without the effect; each
                // later level starts the effect coroutine, which also refills HP and MP.
                if (CharAbility_LV != 1) { StartCoroutine(CharLvUp_Effect_Animation()); }            
            }
            else
            {
                break;
            }
        }

        // The saved experience is cast to int, so any fraction from the bonus is dropped in the
        // save.
        if (CS_superManager != null)
        {
            CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.Exp,
                                                0, (int)CharEnergy_EXP);
        }

        // The table holds 41 entries; this check keeps the index below inside it.
        if (CharAbility_LV >= f_charLVExpMaxs.Length) return;

        // Fill is the share of the current threshold: 70 of 800 gives 0.0875.
        UI_charState[2].fillAmount = CharEnergy_EXP/f_charLVExpMaxs[CharAbility_LV];
    }

    //Info 설정
    public void InfoSet_CharEXP_Error()
    {
        // Runs the refresh from a coroutine a tenth of a second later rather than at once.
        StartCoroutine(InfoSet_CharEXP_Error_delay());
    }

    IEnumerator InfoSet_CharEXP_Error_delay()
    {
        yield return new WaitForSeconds(.1f);

        // Adding zero experience only recomputes the experience bar from the stored total (or
        // empties it at the level cap).
        Set_CharExp_Accumulation(0);
        // Rebuilding both gauges recomputes their maximums from item and passive levels and
        // refills them.
        Setting_HPMPBar(Root_Common.UIUpdateType.HP, 0, 2);
        Setting_HPMPBar(Root_Common.UIUpdateType.MP, 1, 3);
        Invincible = false;
        // Restarts the regeneration loop, which also sets is_play true.
        StartCoroutine(UIUpdate());
        if (CS_superManager != null)
        {
            // Asks PlayerInfo to load the character's items once the bars are rebuilt.
            CS_superManager.CharItem_Load();
        }
    }

    //캐릭터 레벨업 이펙트
    IEnumerator CharLvUp_Effect_Animation()
    {
        // The player is looked up by tag if it has not been resolved yet.
        if(CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }

        CS_player.CharLVUP_Effect();

        // Adding the full maximum is clamped in Set_UIUpdateType, so both gauges end exactly full;
        // this is skipped while is_play is false.
        Set_UIUpdateType(Root_Common.UIUpdateType.HP, f_energyMax[0]);
        Set_UIUpdateType(Root_Common.UIUpdateType.MP, f_energyMax[1]);

        // The level-up badge stays visible for one second of scaled time.
        UI_charLVUpImage.enabled = true;
        yield return new WaitForSeconds(1f);
        UI_charLVUpImage.enabled = false;
    }

    //골드 설정
    public void Set_CharGold(int i_value)
    {
        // Each pickup adds its amount plus the rounded gold bonus to the pending total: 50 gold
        // with f_ItemOption_AddGold 0.1 adds 55.
        i_getGold += i_value + Mathf.RoundToInt(i_value * f_ItemOption_AddGold);

        // The first pickup starts the counter from zero and one coroutine; pickups inside the
        // window feed that same coroutine.
        if (!is_getGold)
        {
            is_getGold = true;
            i_tempGold = 0;
            i_tempSaveGold = 0;
            StartCoroutine(GetGoldTimer());
        }
        else
        {
            // A pickup during the window restarts the count from the number on screen and resets
            // the elapsed time. The counter then climbs from there to the new total over the next
            // second, and the window runs two more seconds.
            i_tempSaveGold = i_tempGold;
            i_tempGold = 0;
            f_getGoldTime = 0;
        }
    }

    IEnumerator GetGoldTimer()
    {
        // Runs until the elapsed time passes f_getGoldTimeMax. Mathf.Lerp clamps its parameter to
        // 1, so the counter reaches the total after one second and holds for the rest. For 55
        // pending started from zero, half a second in shows 27.
        while (f_getGoldTime <= f_getGoldTimeMax)
        {
            if (i_tempGold <= i_getGold)
            {
                i_tempGold = (int)Mathf.Lerp(i_tempSaveGold, i_getGold, f_getGoldTime);
                UI_charGold.text = "+" + i_tempGold.ToString() + "GOLD";
            }
            
            // Time advances after the yield, so the first frame shows the starting value.
            yield return null;
            f_getGoldTime += Time.deltaTime;
        }

        // Only here does the pending gold reach the balance, which saves it and refreshes the
        // inventory and store labels. All counters are then cleared so the next pickup starts
        // fresh.
        CharAbility_Gold = CharAbility_Gold + i_getGold;
        f_getGoldTime = 0;
        i_getGold = 0;
        i_tempGold = 0;
        i_tempSaveGold = 0;

        // The pickup label is left holding a single space once the window ends.
        UI_charGold.text = " ";
        is_getGold = false;
    }

    //구매 가능 여부 판단
    public bool StoreItemClac(int i_price)
    {
        // Checks the price against the committed balance only; gold still counting in GetGoldTimer
        // is not included. With 100 gold, a price of 120 returns false and changes nothing, and a
        // price of 80 leaves 20 and returns true.
        int i_temp = CharAbility_Gold;
        i_temp -= i_price;

        if(i_temp < 0) return false;

        CharAbility_Gold = CharAbility_Gold - i_price;
        return true;
    }

    private void GoldView_()
    {
        // Both the inventory and store gold labels show the committed balance.
        UI_inventoryGold.text = CharAbility_Gold.ToString();
        UI_store_Gold.text = CharAbility_Gold.ToString();
    }

    //상점
    public void Store_PriceView(bool is_buy, int i_value)
    {

        // Writes the buy or sell price to its own label; a price of zero clears the label instead
        // of showing 0.
        if (is_buy)
        {
            if (i_value == 0)
            {
                UI_store_BuyPrice.text = string.Empty.ToString();
            }
            else
            {
                UI_store_BuyPrice.text = i_value.ToString();
            }

        }
        
        else
        {
            if (i_value == 0)
            {
                UI_store_SellPrice.text = string.Empty.ToString();
            }
            else
            {
                UI_store_SellPrice.text = i_value.ToString();
            }

        }

        
    }


    private void Awake()
    {
        // An object tagged Player_ must exist when this runs, since its component is read without
        // a null check; PlayerInfo is optional and only used if found.
        if (CS_player == null) {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }

        if(CS_superManager == null)
        {
           GameObject GObj_superManager = GameObject.FindWithTag("SuperManager");
            if (GObj_superManager != null)
            {
                CS_superManager = GObj_superManager.GetComponent<PlayerInfo>();
            }
        }

        // is_play must be true before Init, since Init sets HP and MP through Set_UIUpdateType,
        // which returns early while is_play is false and would leave the bars undrawn.
        is_play = true;
        Init();

        // Going through the property also hides the death background.
        SampleGUI = false;

        UI_charLVUpImage.enabled = false;

    }

    private void Init()
    {
        // Base rates come first because f_naturalHealing copies them a few lines below.
        f_baseRecoverHp = 0.005f;
        f_baseRecoverMp = 0.013f;
        f_energyMin = 0f;

        // Starting maximums of 25 HP, 50 MP and 100 in the experience slot; Setting_HPMPBar below
        // recomputes the first two.
        f_energyMax = new float[3]
        { 25f,//체력
            50f,//마나
            100f//경험치
        };

        // Must exist before the HP and MP setters run, since both read it to add a regeneration
        // step.
        f_naturalHealing = new float[2]
        {
            f_baseRecoverHp,//체력
            f_baseRecoverMp,//마나
        };

        f_charEnergy = new float[4];

        // Both gauges start full and experience starts at the minimum of zero.
        CharEnergy_HP = f_energyMax[0];
        CharEnergy_MP = f_energyMax[1];
        CharEnergy_EXP = f_energyMin;

        // 41 thresholds for levels 0 to 40. The level-40 entry is read by the state window, while
        // experience gain itself stops at level 40.
        f_charLVExpMaxs = new float[]
        {
             200,400,800,1400,2200,3200,4200,5300,6500,7800,
            9200,10700,12700,15700,18700,22000,25000,29000,33000,38000,
            44000, 51000, 58000, 66000, 74000, 84000, 95000, 110000, 130000,155000,
            180000, 210000, 240000, 280000, 320000, 370000, 430000, 500000, 600000, 700000,
            1000000
        };

        int i = 0;
        // Level, flag and item-bonus arrays are sized from SkillTree, so each slot index used
        // elsewhere must be below SkillTree.Length.
        i_SkillLV = new int[SkillTree.Length];
        is_ApplyAllSkill = new bool[SkillTree.Length];
        i_itemOptionSkillLV = new int[i_SkillLV.Length];

        for (i = 0; i < i_SkillLV.Length; i++) {
            i_SkillLV[i] = 0;
            is_ApplyAllSkill[i] = false;
            i_itemOptionSkillLV[i] = 0;
        }

        // With no item or passive levels yet, this gives 25 HP and 50 MP and refills both; HP uses
        // transforms 0 and 2, MP 1 and 3.
        Setting_HPMPBar(Root_Common.UIUpdateType.HP,0,2);
        Setting_HPMPBar(Root_Common.UIUpdateType.MP, 1, 3);

        // Joysticks come from tags JoyStick_L and JoyStick_R; Setting_Joystick and the right-stick
        // texture code index this array.
        GObj_joystick = new GameObject[2];
        GObj_joystick[0] = GameObject.FindWithTag("JoyStick_L");
        GObj_joystick[1] = GameObject.FindWithTag("JoyStick_R");

    }

    //조이스틱 턴 온/오프
    public void Setting_Joystick(bool is_state)
    {
        // Turns both joysticks and the main camera on or off together, so an open full-screen
        // window also stops the game camera from rendering. The main camera is looked up on first
        // use.
        foreach(GameObject _item in GObj_joystick)
        {
            _item.SetActive(is_state);
        }

        if(playCam == null)
        {
            playCam = Camera.main;
        }
        playCam.enabled = is_state;
    }

    public void UINPCWIndow_Init()
    {
        // Hides each active NPC panel, skipping null entries.
        foreach(GameObject _NPC in GObj_NPC)
        {
            if(_NPC != null && _NPC.activeSelf)
            {
                _NPC.SetActive(false);
            }
        }

    }

    public void UIWindowOther_Init()
    {
        // Hides each active extra window, skipping null entries.
        foreach (GameObject _UIOther in GObj_uiWindowOther)
        {
            if (_UIOther != null && _UIOther.activeSelf)
            {
                _UIOther.SetActive(false);
            }
        }
    }

    //UI 창들 초기화
    public void UIWindow_Init()
    {
        // Returns to no open window: joysticks on, CurUiWindowType cleared, and each active main
        // window hidden. The shared container (parent of entry 1) is hidden and both scroll lists
        // turned off.
        Setting_Joystick(true);
        CurUiWindowType = UIWindowType.Btn_NULL;
        foreach (GameObject _item in GObj_UIWindow)
        {
            if(_item != null && _item.activeSelf)
            {
                _item.SetActive(false);
            }

        }

        GObj_UIWindow[1].transform.parent.gameObject.SetActive(false);
        GObj_ScrollList[0].SetActive(false);
        GObj_ScrollList[1].SetActive(false);
    }

    public void EventDungeon_Init()
    {
        // Passes a reset to the event-dungeon UI.
        CS_eventDungeonUI.Set_init();
    }

    // Use this for initialization
    void Start () {
        // Finds the player, camera, sound and portal managers by tag. Each is read without a null
        // check, so those tagged objects must be in the scene.
        if (CS_player == null) {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }

        if (CS_cam == null) {
            CS_cam = GameObject.FindWithTag("PlayerCam").GetComponent<AttachCam>();
        }

        if(CS_soundManager == null)
        {
            CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }

        if(CS_portalManager == null)
        {
            CS_portalManager = GameObject.FindWithTag("PortalManager").GetComponent<PortalManager>();
        }

        // Every panel group starts hidden.
        UINPCWIndow_Init();
        UIWindow_Init();
        UIWindowOther_Init();

        UI_floor.gameObject.SetActive(false);

        // Must come after the sound lookup: Call_GateWayList goes through
        // UIWindow_Center(Btn_Exit), which plays a click sound.
        Call_GateWayList(false);

        // Stores the boss bar state as false and hides the slider.
        BossHPBarCenter(false);

        // 50 damage labels built from the Trans_viewHitDamage prototype, with
        // Trans_viewHitDamagePos passed to Create.
        Pool_viewHitDamage = new Memory_Pool();
        Pool_viewHitDamage.Create(Trans_viewHitDamage.gameObject, 50, Trans_viewHitDamagePos);


        // Without PlayerInfo nothing else in the shown code picks an element, so lightning is
        // chosen and the skill tree set up for it.
        if(CS_superManager == null)
        {
            CS_player.SelectCharSkill = UISkillType.Skill_Lighting;
            SkillTreeSetting(CS_player.SelectCharSkill);
        }
         
        // Fixed cooldowns handed to buttons 1 to 5.
        UIBtn_Menus[1].Set_CoolTime = 7;
        UIBtn_Menus[2].Set_CoolTime = 25;
        UIBtn_Menus[4].Set_CoolTime = 3;

        UIBtn_Menus[5].Set_CoolTime = 3;
        UIBtn_Menus[3].Set_CoolTime = 30;

    }

    void OnApplicationQuit()
    {
        // Releases the pooled damage labels on application quit.
        Pool_viewHitDamage.Dispose();
    }

    IEnumerator UIUpdate()
    {
        // Marks play active, then each frame adds one regeneration step to HP and MP while each is
        // below its maximum. Steps are per frame, not per second: at 60 frames per second the base
        // HP step of 0.005 gives 0.3 HP a second.
        is_play = true;

        while (is_play) {
            // HP at or below the minimum ends the loop. Set_UIUpdateType can also clear is_play,
            // which ends it through the while condition on the next pass.
            if (CharEnergy_HP <= f_energyMin) {
                is_play = false;
                break;
            }

            if (CharEnergy_HP < f_energyMax[0])
            {
                Set_UIUpdateType(UIUpdateType.HP, f_naturalHealing[0]);
            }

            if (CharEnergy_MP < f_energyMax[1])
            {
                Set_UIUpdateType(UIUpdateType.MP, f_naturalHealing[1]);
            }

            yield return null;
        }

        // After the loop is_play is false, so the player is handed the stopped state.
        CS_player.PlayerState(is_play);


    }

    //일시정지 외 이벤트
    public void PauseCenter(UIPauseType _type)
    {
        // Each action plays a click and freezes time first. Only the death and pause screens leave
        // time frozen; the block after the switch unfreezes it and hides the death background for
        // the other actions.
        CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);

        if (Time.timeScale != 0)
        {
            Time.timeScale = 0;
        }


        switch (_type)
        {
            // Death screen: joysticks off, pause buttons 1 and 2 hidden, death buttons 3 and 4
            // shown, notice 5 hidden.
            case UIPauseType.State_Die:
                {
                    Setting_Joystick(false);
                    UIPauseBtn_Menus[1].gameObject.SetActive(false);
                    UIPauseBtn_Menus[2].gameObject.SetActive(false);
                    UIPauseBtn_Menus[3].gameObject.SetActive(true);
                    UIPauseBtn_Menus[4].gameObject.SetActive(true);
                    UIPauseBtn_Menus[5].gameObject.SetActive(false);
                    SampleGUI = true;
                }
                break;

            // Pause screen: the opposite selection, buttons 1 and 2 shown and 3 to 5 hidden.
            case UIPauseType.Btn_Pause:
                {
                    Setting_Joystick(false);
                    UIPauseBtn_Menus[1].gameObject.SetActive(true);
                    UIPauseBtn_Menus[2].gameObject.SetActive(true);
                    UIPauseBtn_Menus[3].gameObject.SetActive(false);
                    UIPauseBtn_Menus[4].gameObject.SetActive(false);
                    UIPauseBtn_Menus[5].gameObject.SetActive(false);
                    SampleGUI = true;
                }
                break;

            case UIPauseType.Btn_Resume:
                {
                    // Resume only restores the joysticks and camera here; the unfreeze happens
                    // after the switch.
                    Setting_Joystick(true);
                }
                break;

            case UIPauseType.Btn_GoTitle:
                {
                    // Going to the title is handed to the player's scene change.
                    CS_player.MoveScene(SceneType.GoTitle, false);
                }
                break;

            case UIPauseType.Btn_ReStart:
                {
                    // Restart first ends any event dungeon in progress.
                    CS_eventDungeonUI.Forcibly_End = true;

                    // Without this, Set_UIUpdateType would ignore the two refills below and HP
                    // would stay at zero.
                    is_play = true;//체력게이지 관련이라 설정을 우선해주어야함.

                    Set_UIUpdateType(UIUpdateType.HP, f_energyMax[0]);
                    Set_UIUpdateType(UIUpdateType.MP, f_energyMax[1]);

                    // A new regeneration loop is started, since the old one ended at death.
                    StartCoroutine(UIUpdate());

                    CS_player.newGameScene();
                }
                break;
            // Revival costs one jewel, saved and shown through Jewel_View. It then refills HP and
            // MP, restarts regeneration and hands the player the running state.
            case UIPauseType.Btn_Revival:
                if (CharAbillity_Jewel >= 1)
                {
                    CharAbillity_Jewel--;
                    Jewel_View();

                    is_play = true;
                    Set_UIUpdateType(UIUpdateType.HP, f_energyMax[0]);
                    Set_UIUpdateType(UIUpdateType.MP, f_energyMax[1]);

                    StartCoroutine(UIUpdate());

                    CS_player.PlayerState(is_play);
                }
                else
                {
                    // Without a jewel the notice coroutine runs and the method returns before the
                    // unfreeze block, so time stays stopped.
                    StartCoroutine(Revival_notEnoughJewel());
                    return;
                }
                break;
        }

        // Every action except death and pause lands here and resumes time at normal speed.
        if (_type != UIPauseType.State_Die && _type != UIPauseType.Btn_Pause)
        {
            SampleGUI = false;
            Time.timeScale = 1;
        }
    }

    //보석부족을 표현
    IEnumerator Revival_notEnoughJewel()
    {
         
        // Shows the not-enough-jewel notice alone, hiding both the pause and death buttons.
        UIPauseBtn_Menus[5].gameObject.SetActive(true);

        UIPauseBtn_Menus[1].gameObject.SetActive(false);
        UIPauseBtn_Menus[2].gameObject.SetActive(false);
        UIPauseBtn_Menus[3].gameObject.SetActive(false);
        UIPauseBtn_Menus[4].gameObject.SetActive(false);

        // Time.timeScale is 0 here, so the wait counts real time from Time.realtimeSinceStartup; a
        // scaled wait would not advance while paused.
        float _f_time = 0;
        float _f_lastTime = Time.realtimeSinceStartup;

        while(_f_time < 1f)
        {
            _f_time += (Time.realtimeSinceStartup - _f_lastTime);
            _f_lastTime = Time.realtimeSinceStartup;

            yield return null;
        }

        // After about one real second the death menu comes back through PauseCenter, which plays a
        // click again.
        PauseCenter(UIPauseType.State_Die);


    }

    //포탈 관련
    public void LoadingPage(bool is_action)
    {
        // Clears the portal flag, then hides the joysticks and main camera while loading
        // (is_action true) and restores them afterwards, passing the opposite flag to the camera's
        // loading action.
        is_portal = false;
        Setting_Joystick(!is_action);
        CS_cam.LoadingAction(!is_action);
    }

    public void View_dungeonFloor(Root_Common.SceneType _type)
    {
        // Floor numbers run 1 to 12 across three areas of four floors: entering or finishing
        // Level_1_2 shows 6. Boss scenes and any unlisted scene keep the starting value 1.
        int i_returnValue = 1;
        switch (_type)
        {
            case SceneType.Level_0_1_cave_Enter:
            case SceneType.Level_0_1_cave_Finish:
                break;
            case SceneType.Level_0_2_cave_Enter:
            case SceneType.Level_0_2_cave_Finish:
                i_returnValue = 2;
                break;
            case SceneType.Level_0_3_cave_Enter:
            case SceneType.Level_0_3_cave_Finish:
                i_returnValue = 3;
                break;
            case SceneType.Level_0_4_cave_Enter:
            case SceneType.Level_0_4_cave_Finish:
                i_returnValue = 4;
                break;
            case SceneType.Level_0_5_caveBoss_Enter:
                break;

            case SceneType.Level_1_1_catacomb_Enter: 
            case SceneType.Level_1_1_catacomb_Finish:
                i_returnValue = 5;
                break;
            case SceneType.Level_1_2_catacomb_Enter:
            case SceneType.Level_1_2_catacomb_Finish:
                i_returnValue = 6;
                break;
            case SceneType.Level_1_3_catacomb_Enter:
            case SceneType.Level_1_3_catacomb_Finish:
                i_returnValue = 7;
                break;
            case SceneType.Level_1_4_catacomb_Enter:
            case SceneType.Level_1_4_catacomb_Finish:
                i_returnValue = 8;
                break;
            case SceneType.Level_1_5_catacombBoss_Enter:
                break;

            case SceneType.Level_2_1_dungeon_Enter:
            case SceneType.Level_2_1_dungeon_Finish:
                i_returnValue = 9;
                break;
            case SceneType.Level_2_2_dungeon_Enter:
            case SceneType.Level_2_2_dungeon_Finish:
                i_returnValue = 10;
                break;
            case SceneType.Level_2_3_dungeon_Enter:
            case SceneType.Level_2_3_dungeon_Finish:
                i_returnValue = 11;
                break;
            case SceneType.Level_2_4_dungeon_Enter:
            case SceneType.Level_2_4_dungeon_Finish:
                i_returnValue = 12;
                break;
            case SceneType.Level_2_5_dungeonBoss_Enter:
                break;

        }

        // The floor number is shown for one second of scaled time.
        StartCoroutine(View_dungeonFloorDelay(i_returnValue));
    }

    IEnumerator View_dungeonFloorDelay(int i_floorValue)
    {
        UI_floor.text = i_floorValue.ToString();
        UI_floor.gameObject.SetActive(true);

        yield return new WaitForSeconds(1.0f);

        UI_floor.gameObject.SetActive(false);
    }

   //이벤트 던전
    public void EventDungeon_UI_WaveLV(int i_lv)
    {
        // The event-dungeon methods pass wave level, wave result and spawn count straight to
        // EventDungeon_UI.
        CS_eventDungeonUI.Order(i_lv);
    }

    public void EventDungeon_UI_WaveEnd(bool is_success)
    {
        CS_eventDungeonUI.Order(is_success);
    }

    public void EventDungeon_UI_SpawnCount(int i_count)
    {
        CS_eventDungeonUI.SpawnCount_Warning(i_count);
    }

    //포션
    public bool PotionCenter(UIUpdateType _type, float f_value)
    {
        // Refuses while not playing or when that type's stock is zero. Otherwise it removes one
        // potion (saving the count) and adds f_value to the gauge through Set_UIUpdateType. Types
        // other than HP and MP skip both the stock check and the removal.
        if (!is_play) return false;

        if (_type == UIUpdateType.HP)
        {
            if (i_keepPotion_HP_Count <= 0)
            {
                return false;
            }
        }
        else if (_type == UIUpdateType.MP)
        {
            if (i_keepPotion_MP_Count <= 0)
            {
                return false;
            }
        }

        PotionCenter(false, _type, 1);
        Set_UIUpdateType(_type, f_value);

        return true;
    }

    public void PotionCenter(bool is_add, UIUpdateType _type, int i_value)
    {
        // The sign comes from is_add: adding 3 with is_add false removes 3. The count is not
        // floored here.
        int i_returnValue = 1;
        if (!is_add)
        {
            i_returnValue = -1;
        }

        if (_type == UIUpdateType.HP)
        {
            i_keepPotion_HP_Count +=  (i_value * i_returnValue);

            // Each HP stock change is saved before the label is redrawn; the MP branch below does
            // the same.
            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.PotionHP,
                                                    0, i_keepPotion_HP_Count);
            }

            UI_keppPotion_HP.text = i_keepPotion_HP_Count.ToString();

        }
        else if (_type == UIUpdateType.MP)
        {
            i_keepPotion_MP_Count  += (i_value * i_returnValue);

            if (CS_superManager != null)
            {
                CS_superManager.Record_PlayerInfo(CS_superManager.SelectPlayerNumber, SM_SaveList.PotionMP,
                                                    0, i_keepPotion_MP_Count);
            }

            UI_keppPotion_MP.text = i_keepPotion_MP_Count.ToString();
        }

    }

    //포션이 몇개 있는지 확인
    public int PotionCenter(UIUpdateType _type)
    {
        // Returns the MP stock for MP and the HP stock for any other type.
        if (_type == UIUpdateType.MP) return i_keepPotion_MP_Count;

        return i_keepPotion_HP_Count;
    }

    //포션 초기화
    public void PotionCenter_Init(UIUpdateType _type,int i_value)
    {
        // Sets a stock outright and redraws its label, without the PlayerInfo save the add and
        // remove overload does.
        if (_type == UIUpdateType.HP)
        {
            i_keepPotion_HP_Count = i_value;
            UI_keppPotion_HP.text = i_keepPotion_HP_Count.ToString();
        }
        else if (_type == UIUpdateType.MP)
        {
            i_keepPotion_MP_Count = i_value;
            UI_keppPotion_MP.text = i_keepPotion_MP_Count.ToString();
        }
    }

    #region UI + 스킬 관련
    //스킬 사용에 필요한 UI - Magic
    public void Set_UIUpdateType(UIUpdateType _type, float f_value)
    {
        // Shared gauge update for damage, regeneration, potions, skill costs, level-ups and
        // maximum changes; nothing happens while is_play is false.
        if (!is_play) return;

        // f_value is a change, not a target: positive heals and negative drains; the slot is the
        // int value of the type.
        f_charEnergy[(int)_type] += f_value;

        // Clamped to the maximum: HP 20 of 25 plus 12 gives 25.
        if (f_charEnergy[(int)_type] >= f_energyMax[(int)_type])
        {
            f_charEnergy[(int)_type] = f_energyMax[(int)_type];
        }
        else if (f_charEnergy[(int)_type] <= f_energyMin)
        {
            // HP 10 with -12 gives -2, clamped to 0, and clears is_play, which stops regeneration,
            // skills and damage. MP reaching zero is only clamped.
            if(_type == UIUpdateType.HP)
            {
                is_play = false;
            }

            f_charEnergy[(int)_type] = f_energyMin;
            
        }

        // The fill is the share of the maximum: 12.5 of 25 HP gives 0.5.
        UI_charState[(int)_type].fillAmount = (f_charEnergy[(int)_type] / f_energyMax[(int)_type]);

    }

    public bool UseSkill(UIBtnType _type)
    {
        // Checks MP against the cost; on success it drains exactly the cost and tells the player
        // to cast. With 60 MP and a cost of 50, _useMP is 10 and the change passed is -(60 - 10) =
        // -50. With 40 MP the result would be -10, so it returns false and spends nothing.
        if (!is_play) return false;

        float _useMP = CharEnergy_MP;
        float _maxVal = _useMP;
        _useMP -= RequestMP(_type);

        if (_useMP < 0)
        {
            return false;
        }

        Set_UIUpdateType(UIUpdateType.MP, -(_maxVal - _useMP));
        CS_player.UseSkill(_type);
        return true;

    }

    public int RequestMP(UIBtnType _skillType)
    {
        // Cost for the three active-skill buttons; any other button costs 0.
        int i_requestSkillMp = 0;
        switch(_skillType)
        {

            case UIBtnType.Skill_no1:
                i_requestSkillMp = Clac_Skill_No1_Mana();
                break;

            case UIBtnType.Skill_no2:
                i_requestSkillMp = Clac_Skill_No2_Mana();
                break;

            case UIBtnType.Fever:
                i_requestSkillMp = Clac_Skill_No3_Mana();
                break;

                default:
                break;
        }

        // The battle-mage cut is rounded with Mathf.RoundToInt: a cost of 80 with 0.25 loses 20
        // and becomes 60. A half rounds to the even neighbour, so 50 with 0.25 loses 12 and
        // becomes 38.
        i_requestSkillMp -= Mathf.RoundToInt(i_requestSkillMp * f_ItemOption_BattleMage);

        return i_requestSkillMp;
    }

    int Clac_Skill_No1_Mana()
    {
        // Cost depends on the chosen element and the Skill_1 level, which includes item levels.
        // Levels 0 and 1 share the first price and the last case covers every higher level. Fire
        // level 3 costs 60 before the battle-mage cut, and an element outside the three listed
        // costs 0.
        int _num = 0;

        int _requireValue = Require_SkillUpgradeList(UISkillType.Skill_1);
        switch (CS_player.SelectCharSkill)
        {
            case UISkillType.Skill_Fire:
                switch (_requireValue)
                {
                    case 0:
                    case 1: _num = 50; break;
                    case 2: _num = 55; break;
                    case 3: _num = 60; break;
                    case 4: _num = 65; break;
                    case 5: _num = 70; break;
                    case 6: _num = 75; break;
                    case 7:
                    default: _num = 80; break;
                }
                break;

            case UISkillType.Skill_Ice:
                switch (_requireValue)
                {
                    case 0:
                    case 1: _num = 40; break;
                    case 2: _num = 50; break;
                    case 3: _num = 60; break;
                    case 4: _num = 70; break;
                    case 5: _num = 80; break;
                    case 6: _num = 90; break;
                    case 7:
                    default: _num = 99; break;
                }
                break;
            case UISkillType.Skill_Lighting:
                switch (_requireValue)
                {
                    case 0:
                    case 1: _num = 40; break;
                    case 2: _num = 50; break;
                    case 3: _num = 60; break;
                    case 4: _num = 70; break;
                    case 5: _num = 80; break;
                    case 6: _num = 90; break;
                    case 7:
                    default: _num = 99; break;
                }
                break;

        }

        return _num;
    }

    int Clac_Skill_No2_Mana()
    {
        // Same scheme for Skill_2, capped at level 5 and above: ice level 4 costs 110.
        int _num = 0;
        int _requireValue = Require_SkillUpgradeList(UISkillType.Skill_2);
        switch (CS_player.SelectCharSkill)
        {
            case UISkillType.Skill_Fire:
                {
                    switch (_requireValue)
                    {
                        case 0:
                        case 1: _num = 100; break;
                        case 2: _num = 110; break;
                        case 3: _num = 120; break;
                        case 4: _num = 130; break;
                        case 5:
                        default: _num = 140; break;
                    }
                }
                break;

            case UISkillType.Skill_Ice:
                {
                    switch (_requireValue)
                    {
                        case 0:
                        case 1: _num = 80; break;
                        case 2: _num = 90; break;
                        case 3: _num = 100; break;
                        case 4: _num = 110; break;
                        case 5:
                        default: _num = 120; break;


                    }
                }

                break;
            case UISkillType.Skill_Lighting:
                {
                    switch (_requireValue)
                    {
                        case 0:
                        case 1: _num = 80; break;
                        case 2: _num = 90; break;
                        case 3: _num = 100; break;
                        case 4: _num = 110; break;
                        case 5:
                        default: _num = 120; break;

                    }
                }
                break;
        }

        return _num;
    }

    int Clac_Skill_No3_Mana()
    {
        // All three elements share one Skill_3 table capped at level 5: level 3 costs 180.
        int _num = 0;
        int _requireValue = Require_SkillUpgradeList(UISkillType.Skill_3);
        switch (CS_player.SelectCharSkill)
        {
            case UISkillType.Skill_Fire:
            case UISkillType.Skill_Ice:
            case UISkillType.Skill_Lighting:
                {
                    switch (_requireValue)
                    {
                        case 0:
                        case 1: _num = 130; break;
                        case 2: _num = 150; break;
                        case 3: _num = 180; break;
                        case 4: _num = 210; break;
                        case 5:
                        default: _num = 250; break;

                    }
                }
                break;
        }

        return _num;
    }
    #endregion

    #region 스킬 관련(기본 스킬)
    //스킬 사용에 필요한 UI - Magic
    public bool UseBaseSkill(SkillName _type)
    {
        // Same check-and-drain as UseSkill, with a fractional cost from RequestMP_F; it does not
        // tell the player to cast.
        if (!is_play) return false;

        float _useMP = CharEnergy_MP;
        float _maxVal = _useMP;
        _useMP -= RequestMP_F(_type);

        if (_useMP < 0)
        {
            return false;
        }

        Set_UIUpdateType(UIUpdateType.MP, -(_maxVal - _useMP));
        return true;

    }

    public bool UseBaseSkill(float f_useMp)
    {
        // Overload taking the cost directly: 5 MP with a cost of 7 returns false and spends
        // nothing.
        if (!is_play) return false;

        float _useMP = CharEnergy_MP;
        float _maxVal = _useMP;
        _useMP -= f_useMp;

        if (_useMP < 0)
        {
            return false;
        }

        Set_UIUpdateType(UIUpdateType.MP, -(_maxVal - _useMP));
        return true;

    }

    public float RequestMP_F(SkillName _type)
    {
        // Maps each base attack to its element table and picks table 1 or 2 by passing the flag or
        // its negation. Unlisted names cost 0.
        float f_requestSkillMp = 0;
        bool is_baseSkill_1 = true;

        switch (_type)
        {

            case SkillName.FireBall:
                f_requestSkillMp = Clac_BaseSkillMana_Fire(is_baseSkill_1); 
                break;

            case SkillName.FireInferno:
                f_requestSkillMp = Clac_BaseSkillMana_Fire(!is_baseSkill_1);
                break;

            case SkillName.IceBall:
                f_requestSkillMp = Clac_BaseSkillMana_Ice(is_baseSkill_1);
                break;

            case SkillName.IceFrost:
                f_requestSkillMp = Clac_BaseSkillMana_Ice(!is_baseSkill_1);
                break;

            case SkillName.Lightning:
                f_requestSkillMp = Clac_BaseSkillMana_Lightning(is_baseSkill_1);
                break;

            case SkillName.LightningArrow:
                f_requestSkillMp = Clac_BaseSkillMana_Lightning(!is_baseSkill_1);
                break;

            default:
                break;
        }

        // Battle mage removes its fraction without rounding: 8.8 with 0.2 becomes 7.04.
        f_requestSkillMp -= f_requestSkillMp * f_ItemOption_BattleMage;
        return f_requestSkillMp;
    }

    float Clac_BaseSkillMana_Fire(bool is_baseskill_1)
    {
        // Fireball reads BaseSkill_1 and inferno BaseSkill_2. Each table covers levels 0 to 20;
        // level 0 is priced as level 1 and anything above 20 as level 20.
        float f_mana = 0;

        if (is_baseskill_1)
        {
            switch (Require_SkillUpgradeList(UISkillType.BaseSkill_1))
            {
                case 0:
                case 1: f_mana = 5; break;
                case 2: f_mana = 7; break;
                case 3: f_mana = 9; break;
                case 4: f_mana = 11; break;
                case 5: f_mana = 13; break;
                case 6: f_mana = 13; break;
                case 7: f_mana = 15; break;
                case 8: f_mana = 15; break;
                case 9: f_mana = 18; break;
                case 10: f_mana = 21; break;
                case 11: f_mana = 21; break;
                case 12: f_mana = 23; break;
                case 13: f_mana = 25; break;
                case 14: f_mana = 29; break;
                case 15: f_mana = 33; break;
                case 16: f_mana = 37; break;
                case 17: f_mana = 40; break;
                case 18: f_mana = 42; break;
                case 19: f_mana = 45; break;
                case 20:
                default: f_mana = 45; break;
            }
        }
        else
        {
            switch (Require_SkillUpgradeList(UISkillType.BaseSkill_2))
            {
                case 0:
                case 1: f_mana = 7; break;
                case 2: f_mana = 7.13f; break;
                case 3: f_mana = 7.15f; break;
                case 4: f_mana = 7.17f; break;
                case 5: f_mana = 7.22f; break;
                case 6: f_mana = 7.25f; break;
                case 7: f_mana = 7.31f; break;
                case 8: f_mana = 7.35f; break;
                case 9: f_mana = 7.42f; break;
                case 10: f_mana = 7.45f; break;
                case 11: f_mana = 7.52f; break;
                case 12: f_mana = 7.6f; break;
                case 13: f_mana = 7.7f; break;
                case 14: f_mana = 7.8f; break;
                case 15: f_mana = 7.9f; break;
                case 16: f_mana = 8; break;
                case 17: f_mana = 8.1f; break;
                case 18: f_mana = 8.2f; break;
                case 19: f_mana = 8.5f; break;
                case 20:
                default: f_mana = 8.8f; break;
            }
        }

        return f_mana;
    }


    float Clac_BaseSkillMana_Ice(bool is_baseskill_1)
    {
        // Same layout for ice: iceball level 8 costs 15, and the second table matches fire's.
        float f_mana = 0;

        if (is_baseskill_1)
        {

            switch (Require_SkillUpgradeList(UISkillType.BaseSkill_1))
            {
                case 0:
                case 1: f_mana = 4; break;
                case 2: f_mana = 6; break;
                case 3: f_mana = 8; break;
                case 4: f_mana = 10; break;
                case 5: f_mana = 10; break;
                case 6: f_mana = 12; break;
                case 7: f_mana = 12; break;
                case 8: f_mana = 15; break;
                case 9: f_mana = 15; break;
                case 10: f_mana = 17; break;
                case 11: f_mana = 17; break;
                case 12: f_mana = 19; break;
                case 13: f_mana = 21; break;
                case 14: f_mana = 25; break;
                case 15: f_mana = 29; break;
                case 16: f_mana = 32; break;
                case 17: f_mana = 35; break;
                case 18: f_mana = 38; break;
                case 19: f_mana = 42; break;
                case 20:
                default: f_mana = 45; break;


            }


        }
        else
        {
            switch (Require_SkillUpgradeList(UISkillType.BaseSkill_2))
            {
                case 0:
                case 1: f_mana = 7; break;
                case 2: f_mana = 7.13f; break;
                case 3: f_mana = 7.15f; break;
                case 4: f_mana = 7.17f; break;
                case 5: f_mana = 7.22f; break;
                case 6: f_mana = 7.25f; break;
                case 7: f_mana = 7.31f; break;
                case 8: f_mana = 7.35f; break;
                case 9: f_mana = 7.42f; break;
                case 10: f_mana = 7.45f; break;
                case 11: f_mana = 7.52f; break;
                case 12: f_mana = 7.6f; break;
                case 13: f_mana = 7.7f; break;
                case 14: f_mana = 7.8f; break;
                case 15: f_mana = 7.9f; break;
                case 16: f_mana = 8; break;
                case 17: f_mana = 8.1f; break;
                case 18: f_mana = 8.2f; break;
                case 19: f_mana = 8.5f; break;
                case 20:
                default: f_mana = 8.8f; break;

            }
        }


        return f_mana;
    }

    float Clac_BaseSkillMana_Lightning(bool is_baseskill_1)
    {
        float f_mana = 0;

        // Lightning tests the negated flag, so the BaseSkill_2 table (5 to 55) serves
        // LightningArrow and the BaseSkill_1 table (7 to 8.5) serves Lightning.
        if (!is_baseskill_1)
        {
            switch (Require_SkillUpgradeList(UISkillType.BaseSkill_2))
            {
                case 0:
                case 1: f_mana = 5; break;
                case 2: f_mana = 7; break;
                case 3: f_mana = 10; break;
                case 4: f_mana = 13; break;
                case 5: f_mana = 16; break;
                case 6: f_mana = 19; break;
                case 7: f_mana = 23; break;
                case 8: f_mana = 25; break;
                case 9: f_mana = 27; break;
                case 10: f_mana = 29; break;
                case 11: f_mana = 31; break;
                case 12: f_mana = 34; break;
                case 13: f_mana = 36; break;
                case 14: f_mana = 39; break;
                case 15: f_mana = 43; break;
                case 16: f_mana = 45; break;
                case 17: f_mana = 47; break;
                case 18: f_mana = 49; break;
                case 19: f_mana = 50; break;
                case 20:
                default: f_mana = 55; break;
            }
        }
        else
        {
            switch (Require_SkillUpgradeList(UISkillType.BaseSkill_1))
            {
                case 0:
                case 1: f_mana = 7; break;
                case 2: f_mana = 7.13f; break;
                case 3: f_mana = 7.15f; break;
                case 4: f_mana = 7.17f; break;
                case 5: f_mana = 7.22f; break;
                case 6: f_mana = 7.25f; break;
                case 7: f_mana = 7.31f; break;
                case 8: f_mana = 7.35f; break;
                case 9: f_mana = 7.42f; break;
                case 10: f_mana = 7.45f; break;
                case 11: f_mana = 7.52f; break;
                case 12: f_mana = 7.6f; break;
                case 13: f_mana = 7.7f; break;
                case 14: f_mana = 7.8f; break;
                case 15: f_mana = 7.9f; break;
                case 16: f_mana = 8; break;
                case 17: f_mana = 8.1f; break;
                case 18: f_mana = 8.2f; break;
                case 19: f_mana = 8.4f; break;
                case 20:
                default: f_mana= 8.5f; break;
            }
        }

        return f_mana;
    }


    #endregion

    #region UI View
    //UI윈도우 NPC
    public void UINPCWindow (NPC_Menus _type, bool is_enter)
    {
        // Leaving closes every extra window and NPC panel; entering shows only the requested panel
        // and leaves the others as they are.
        if (!is_enter)
        {
            UIWindowOther_Init();
            UINPCWIndow_Init();
        }
        else
        {
            GObj_NPC[(int)_type].SetActive(is_enter);
        }
       
    }

    //추가적으로 UI를 활성화 or 특정 UI들 끄기
    public void UIWindow_other(UIWindowOtherType _type)
    {
        // Every option first closes the main windows, which turns the joysticks back on; options
        // that need them off switch them off again.
        UIWindow_Init();

        switch (_type)
        {
                // new NPC창이 나오면서

            case UIWindowOtherType.JewelShop:

                // The jewel shop plays its own sound, hides the joysticks and opens its window by
                // its enum index.
                CS_soundManager.SoundCenter(AudioStateType.Effect_ShopAppear);
                Setting_Joystick(false);
                GObj_uiWindowOther[(int)_type].SetActive(true);
                break;

                //광고 보상
            case UIWindowOtherType.AD_Buff:
                // Each opening of the ad buff counts one ad view (saved and shown), closes the ads
                // NPC panel and opens the buff window.
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                CharAbillity_ADViewCount++;

                UINPCWindow(NPC_Menus.ads, false);
                GObj_uiWindowOther[(int)_type].SetActive(true);

                break;
                //광고 이벤트 던전드
            case UIWindowOtherType.AD_EventDungeon:
                // Closes the NPC panels and moves to the event dungeon scene.
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                UINPCWIndow_Init();
                CS_player.MoveScene(SceneType.EventDungeon, false);
                break;

                //골드로 경험치 사기
            case UIWindowOtherType.Trade_GoldForExp:
                // The trade runs as a coroutine so its result stays up for a second before the NPC
                // panel returns.
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                StartCoroutine(NPC_UIWindow_Trade());
                break;

                //스킬 포인트 초기
            case UIWindowOtherType.Reset_SkillPoint:
                // Opens the reset window together with its confirmation panel after closing the
                // NPC panel.
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                UINPCWindow(NPC_Menus.SkillPointReset, false);
                GObj_uiWindowOther[(int)_type].SetActive(true);
                GObj_uiWindowOther[(int)UIWindowOtherType.Reset_SkillPoint_Before].SetActive(true);

                break;

            // Closes the extra windows and restores the joysticks.
            case UIWindowOtherType.Exit:
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                UIWindowOther_Init();
                Setting_Joystick(true);
                break;

            // Closing the buff window reopens the ads NPC panel.
            case UIWindowOtherType.BuffExit:
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                UIWindowOther_Init();
                UINPCWindow(NPC_Menus.ads, true);
                break;

            // Confirming charges jewels and resets skills in a coroutine that also shows the
            // result.
            case UIWindowOtherType.Reset_SkillPoint_Yes:
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                StartCoroutine(NPC_UIWindow_SkillPointReset());
               
                break;
            // Declining closes the extras and reopens the reset NPC panel.
            case UIWindowOtherType.Reset_SkillPoint_No:
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                UIWindowOther_Init();
                UINPCWindow(NPC_Menus.SkillPointReset, true);
                break;

        }
    }

    IEnumerator NPC_UIWindow_Trade()
    {
        // Spends gold in whole tens for experience, one point per ten gold: 257 gold gives 25
        // experience and leaves 7 gold. The experience passes through Set_CharExp_Accumulation, so
        // the item bonus and level cap apply. Under 10 gold nothing changes.
        int _i_temp = CharAbility_Gold;
        int _i_viewNum = (int)UIWindowOtherType.GoldForExp_Error;
        if (_i_temp < 10)
        {
            _i_viewNum = (int)UIWindowOtherType.GoldForExp_Enough;
        }
        else
        {
            int _i_useGold = _i_temp / 10;
            int _i_leftGold = _i_temp % 10;

            CharAbility_Gold = _i_leftGold;
            Set_CharExp_Accumulation(_i_useGold);
        }

        // The NPC panel is closed while the result panels are shown.
        UINPCWindow(NPC_Menus.SkillPointReset, false);
        GObj_uiWindowOther[(int)UIWindowOtherType.GoldForExp_Success].SetActive(true);
        GObj_uiWindowOther[_i_viewNum].SetActive(true);
        float _f_time = 0f;
        // Results stay up for about one second of scaled time, or less if play stops. Afterwards
        // the extras close and the reset NPC panel reopens.
        while (is_play)
        {
            _f_time += Time.deltaTime;
            yield return null;
            if(_f_time >= 1f)
            {
                break;
            }
        }

        UIWindowOther_Init();
        UINPCWindow(NPC_Menus.SkillPointReset, true);
    }

   
    IEnumerator NPC_UIWindow_SkillPointReset()
    {
        // The reset costs 5 jewels; with fewer, the error panel replaces the confirmation and
        // nothing else changes.
        if (CharAbillity_Jewel < 5)
        {
            GObj_uiWindowOther[(int)UIWindowOtherType.Reset_SkillPoint_Before].SetActive(false);
            GObj_uiWindowOther[(int)UIWindowOtherType.Reset_SkillPoint_Error].SetActive(true);
        }
        else
        {
            CharAbillity_Jewel -= 5;
            Jewel_View();
            GObj_uiWindowOther[(int)UIWindowOtherType.Reset_SkillPoint_Before].SetActive(false);

            int _i_skillPoint = 0;
            // Refund: slots 0 and 2 start at a free level 1, so they refund their level minus 1,
            // and other slots refund their whole level. Item levels are left out when flagged.
            // Slot 0 at level 6, with all-skill 2 and slot bonus 1, refunds 6 - 1 - 3 = 2.
            for (int i = 0; i < i_SkillLV.Length; i++)
            {
                if (i == 0 || i == 2)
                {
                    _i_skillPoint += i_SkillLV[i] - 1;
                }
                else
                {
                    _i_skillPoint += i_SkillLV[i];
                }
                if (is_ApplyAllSkill[i]) _i_skillPoint -= i_ItemOption_AllSkill + i_itemOptionSkillLV[i];      //--- 아이템이 올린 레벨은 포인트가 아니다
            }

            // The refund is added to the unspent points, and the property setter saves the new
            // total.
            _i_skillPoint += CharSkillPoint;
            CharSkillPoint = _i_skillPoint;
            // Skill_Init then resets the stored levels, keeping item levels on slots 0 and 2.
            Skill_Init();
        }

        // The result shows for about a second before the windows close and the NPC panel returns.
        float _f_time = 0f;
        while (is_play)
        {
            _f_time += Time.deltaTime;
            yield return null;

            if (_f_time >= 1f)
            {
                break;
            }
        }

        UIWindowOther_Init();
        UINPCWindow(NPC_Menus.SkillPointReset, true);


    }
    //캐릭터 상태활성화
    public void UIWindow_Center(UIWindowType _type)
    {
        // Character, item, skill and store buttons open their window with the joysticks off. Exit
        // closes all, Left and Right cycle windows, Portal starts channelling and GateWayExit
        // hides the gateway list.
        switch (_type)
        {
            case UIWindowType.Btn_Char:
            case UIWindowType.Btn_Item:
            case UIWindowType.Btn_Skill:
            case UIWindowType.Btn_Store:
                Setting_Joystick(false);
                UiWindowEnable((int)_type);
                break;
            case UIWindowType.Btn_Exit:
                CS_soundManager.SoundCenter(AudioStateType.Effect_BtnClick);
                UIWindow_Init();
                break;

            case UIWindowType.Btn_Left:
                UIWindow_Control(false);
                break;

            case UIWindowType.Btn_Right:
                UIWindow_Control(true);
                break;

            case UIWindowType.Btn_Portal:
                Portal_Call();
                break;

            case UIWindowType.Btn_GateWayExit:
                Call_GateWayList(false);
                break;
        }



    }

    #region 포탈 기능
    private void Portal_Call()
    {
        // Starts the portal gauge once; repeat calls while is_portal is set do nothing.
        if (is_portal) return;

        is_portal = true;
        CS_portalManager.PortalGuageState(true);
    }

    public bool Check_UsePortal()
    {
        // Reports whether portal channelling has been started and not yet cancelled or reset by
        // LoadingPage.
        return is_portal;
    }

    public void PortalCancle()
    {
        // Does nothing while the portal manager reports itself invincible; otherwise clears the
        // flag and cancels. EnemyDamage calls this on each hit before its own invincibility check.
        if (CS_portalManager.Invincible) return;

            is_portal = false;
            CS_portalManager.Portal_Cancle();
    }

    #endregion
    //캐릭터 창 왼쪽/오른쪽 
    private void UIWindow_Control(bool is_next)
    {
        // Cycles indices 1 to 3 with wrap-around: left from 1 goes to 3 and right from 3 goes to
        // 1. Any value at or above 3 that moves right lands on 1.
        int i_selectType = (int)CurUiWindowType;
        if (!is_next)
        {
            i_selectType--;
            if (i_selectType <= 0)
            {
                i_selectType = 3;
            }
        }
        else
        {
            i_selectType++;
            if (i_selectType >= 4)
            {
                i_selectType = 1;
            }
        }

        UiWindowEnable(i_selectType);
    }

    private void UiWindowEnable(int i_index)
    {
        // The window now open is hidden first, together with the scroll lists it owns: list 0 for
        // items, lists 0 and 1 for the store.
        if(CurUiWindowType != UIWindowType.Btn_NULL)
        {
            GObj_UIWindow[(int)CurUiWindowType].SetActive(false);

            if (CurUiWindowType == UIWindowType.Btn_Item)
            {
                GObj_ScrollList[0].SetActive(false);
            }
            else if (CurUiWindowType == UIWindowType.Btn_Store)
            {
                GObj_ScrollList[0].SetActive(false);
                GObj_ScrollList[1].SetActive(false);// CharacterItemInfo UI off
            }
        }
       

        // The new window and its container are shown; the AllSet window accompanies every window
        // except the store.
        GObj_UIWindow[i_index].SetActive(true);
        GObj_UIWindow[i_index].transform.parent.gameObject.SetActive(true);

        if (i_index != (int)UIWindowType.Btn_Store)
        {
            GObj_UIWindow[(int)UIWindowType.AllSet].SetActive(true);
        }

        // The new type is recorded before its scroll lists are turned on, so the next switch knows
        // which lists to hide.
        CurUiWindowType = (UIWindowType)i_index;

        // Items use scroll list 0; the store uses lists 0 and 1 and plays the shop sound.
        if (i_index == (int)UIWindowType.Btn_Item)
        {
            GObj_ScrollList[0].SetActive(true);
        }
        else if (i_index == (int)UIWindowType.Btn_Store)
        {
            CS_soundManager.SoundCenter(AudioStateType.Effect_ShopAppear);
            GObj_ScrollList[0].SetActive(true);
            GObj_ScrollList[1].SetActive(true);// CharacterItemInfo UI on
        }

    }

    #endregion

    #region Skill Init + UI
    //스킬 트리 초기화
    public void Skill_Init_start()
    {
        // Fresh tree for a new character: slots 0 and 2 get level 1 and the others 0 with their
        // flags cleared; flags on slots 0 and 2 are left as they are.
        int i = 0;
        UISkillType _skillTypeValue = UISkillType.BaseSkill_1;

        for (i = 0; i < i_SkillLV.Length; i++)
        {
            if (i == 0 || i == 2)
            {
                i_SkillLV[i] = 1;
            }
            else
            { 
                i_SkillLV[i] = 0;
                is_ApplyAllSkill[i] = false;
            }

            int i_curValue = i;

            // Slots below Skill_7_Max use the chosen element with the same index. Slots from
            // Skill_7_Max up to Skill_14_Max use Passive_fastcast with the index minus
            // Skill_7_Max, so slot Skill_7_Max + 2 gets passive index 2. Any later slot keeps the
            // previous slot's type.
            if(i_curValue < (int)UISkillType.Skill_7_Max)
            {
                _skillTypeValue = CS_player.SelectCharSkill;
            }
            else if(i_curValue >= (int)UISkillType.Skill_7_Max && i_curValue < (int)UISkillType.Skill_14_Max)
            {
                i_curValue -= (int)UISkillType.Skill_7_Max;
                _skillTypeValue = UISkillType.Passive_fastcast;
            }

            SkillTree[i].Skill_Init(_skillTypeValue, i_curValue);

        }
    }

    //스킬 트리 레벨 초기화
    public void Skill_Init()
    {
        // Level reset used by the skill-point reset. Slots 0 and 2 return to 1 plus their item
        // levels when flagged (1 + 2 + 1 = 4 with all-skill 2 and slot bonus 1); other slots
        // return to 0 with flags cleared.
        int i = 0;
        UISkillType _skillTypeValue = UISkillType.BaseSkill_1;

        for (i = 0; i < i_SkillLV.Length; i++)
        {
            if (i == 0 || i == 2)
            {
                i_SkillLV[i] = is_ApplyAllSkill[i] ? 1 + i_ItemOption_AllSkill + i_itemOptionSkillLV[i] : 1;       //--- 장착 아이템 레벨은 남긴다
            }
            else
            {
                i_SkillLV[i] = 0;
                is_ApplyAllSkill[i] = false;
            }

            int i_curValue = i; 
            
            if (i_curValue < (int)UISkillType.Skill_7_Max)
            {
                _skillTypeValue = CS_player.SelectCharSkill;
            }
            else if (i_curValue >= (int)UISkillType.Skill_7_Max && i_curValue < (int)UISkillType.Skill_14_Max)
            {
                i_curValue -= (int)UISkillType.Skill_7_Max;
                _skillTypeValue = UISkillType.Passive_fastcast;
            }

            // Slots 0 and 2 are not passed through SkillBook.Skill_Init; only their level view is
            // refreshed below.
            if (i != 0 && i != 2)
            {
                SkillTree[i].Skill_Init(_skillTypeValue, i_curValue);
            }
           
            // Each slot's level view is refreshed, and the level is saved through PlayerInfo when
            // present.
            SkillTree[i].SkillUpgradeLVView(Require_SkillUpgradeList((UISkillType)i));          


            if (CS_superManager != null)
            {
                CS_superManager.SkillList_Save(i, i_SkillLV[i]);
            }
           
        }
    }

    //처음 시작할때 UI - 스킬 버튼 쿨타임 해제
    public void Skill_Active_init(UISkillType _type)
    {
        // Clears the used flag on the button of the given active skill; other types change
        // nothing.
        switch (_type)
        {
            case UISkillType.Skill_1:
                UIBtn_Menus[1].Set_UsedSkill = false;
                break;
            case UISkillType.Skill_2:
                UIBtn_Menus[2].Set_UsedSkill = false;
                break;
            case UISkillType.Skill_3:
                UIBtn_Menus[3].Set_UsedSkill = false;
                break;
        }
    }

    //스킬레벨 업그레이드 ( UI + 레벨 업 ) - 게임시작
    public void SkillUpgrade_start(UISkillType _type, int i_setLVValue)
    {
        // Applies a loaded level: it is set outright, without touching the item flag or saving,
        // then shown and set up as in SkillUpgrade.
        i_SkillLV[(int)_type] =  i_setLVValue;
        SkillTree[(int)_type].SkillUpgradeLVView(Require_SkillUpgradeList(_type));

        int i_curValue = (int)_type;
        UISkillType _skillTypeValue = UISkillType.BaseSkill_1;

        if (i_curValue < (int)UISkillType.Skill_7_Max)
        {
            _skillTypeValue = CS_player.SelectCharSkill;
        }
        else if (i_curValue >= (int)UISkillType.Skill_7_Max && i_curValue < (int)UISkillType.Skill_14_Max)
        {
            i_curValue -= (int)UISkillType.Skill_7_Max;
            _skillTypeValue = UISkillType.Passive_fastcast;
        }

        // The slot is set up with its element or passive type and local index, mapped as in
        // Skill_Init_start.
        SkillTree[(int)_type].SkillSetting(_skillTypeValue, i_curValue);

        // Learning an active skill marks its button as used.
        switch (_type)
        {
            case UISkillType.Skill_1:
                if (!UIBtn_Menus[1].Set_UsedSkill)
                {
                    UIBtn_Menus[1].Set_UsedSkill = true;
                }
                break;
            case UISkillType.Skill_2:
                if (!UIBtn_Menus[2].Set_UsedSkill)
                {
                    UIBtn_Menus[2].Set_UsedSkill = true;
                }
                break;
            case UISkillType.Skill_3:
                if (!UIBtn_Menus[3].Set_UsedSkill)
                {
                    UIBtn_Menus[3].Set_UsedSkill = true;
                }
                break;
        }

        // A base attack change may make it the only learned one, so the selection is checked.
        if (_type == UISkillType.BaseSkill_1 || _type == UISkillType.BaseSkill_2)
        {
            SkillUpgrade_SubBaseCheck();
        }

    }

    public void Skill_Upgrade_start_LastCheck()
    {
        // After loading, clamps negative points to 0 and enables the upgrade buttons on the
        // element slots (below Skill_7_Max) only when points remain. Passive slots are not
        // touched.
        bool is_skillPointCheck = false;

        if(CharSkillPoint <= 0)
        {
            CharSkillPoint = 0;
        }
        else
        {
            is_skillPointCheck = true;
        }

        for(int i = 0; i < (int)UISkillType.Skill_7_Max; i++)
        {
            SkillTree[i].SkillUpgradeBtn = is_skillPointCheck;
        }
    }
    //스킬레벨 업그레이드 ( UI + 레벨 업 )
    public void SkillUpgrade(UISkillType _type, int i_setLVValue)
    {   
       
        // First learning (level 0) also applies pending item levels and sets the flag: with
        // all-skill 1 and slot bonus 2, learning by 1 gives level 4. Later upgrades add only
        // i_setLVValue.
        if(Require_SkillUpgradeList(_type) == 0)
        {
            is_ApplyAllSkill[(int)_type] = true;
            i_SkillLV[(int)_type] += i_setLVValue + i_ItemOption_AllSkill + i_itemOptionSkillLV[(int)_type];
        }
        else
        {
            i_SkillLV[(int)_type] +=  i_setLVValue;
        }
       
        // The new level is shown and saved before the slot is set up.
        SkillTree[(int)_type].SkillUpgradeLVView(Require_SkillUpgradeList(_type));

        if (CS_superManager != null)
        {
            CS_superManager.SkillList_Save((int)_type, i_SkillLV[(int)_type]);
        }

        int i_curValue = (int)_type;
        UISkillType _skillTypeValue = UISkillType.BaseSkill_1;

        // Same index mapping as Skill_Init_start: element slots keep their index, passive slots
        // are offset by Skill_7_Max.
        if (i_curValue < (int)UISkillType.Skill_7_Max)
        {
            _skillTypeValue = CS_player.SelectCharSkill;
        }
        else if (i_curValue >= (int)UISkillType.Skill_7_Max && i_curValue < (int)UISkillType.Skill_14_Max)
        {
            i_curValue -= (int)UISkillType.Skill_7_Max;
            _skillTypeValue = UISkillType.Passive_fastcast;
        }

        SkillTree[(int)_type].SkillSetting(_skillTypeValue, i_curValue);

        switch (_type)
        {
            case UISkillType.Skill_1:
                if (!UIBtn_Menus[1].Set_UsedSkill)
                {
                    UIBtn_Menus[1].Set_UsedSkill = true;
                }
                break;
            case UISkillType.Skill_2:
                if (!UIBtn_Menus[2].Set_UsedSkill)
                {
                    UIBtn_Menus[2].Set_UsedSkill = true;
                }
                break;
            case UISkillType.Skill_3:
                if (!UIBtn_Menus[3].Set_UsedSkill)
                {
                    UIBtn_Menus[3].Set_UsedSkill = true;
                }
                break;
        }

        // A change to either base attack may leave only one learned, so the selection is checked.
        if(_type == UISkillType.BaseSkill_1 || _type == UISkillType.BaseSkill_2)
        {
            SkillUpgrade_SubBaseCheck();
        }

        //사용 가능한 스킬 포인트가 없다면 체크박스 Enable = false
        if (CharSkillPoint <= 0)
        {
            // With no points left, the count is clamped at 0 and the upgrade buttons on the
            // element slots are disabled.
            CharSkillPoint = 0;
            for(int i = 0; i < (int)UISkillType.Skill_7_Max; i++)
            {
                SkillTree[i].SkillUpgradeBtn = false;
            }
        }

    }

    //스킬 트리 버튼 UI
    public void SkillUpgrade(UISkillType _type)
    {
        // Spends one point per click; at zero or below the count is clamped and nothing is
        // upgraded.
        if (CharSkillPoint <= 0)
        {
            CharSkillPoint = 0;
            return;
        }

        CharSkillPoint--;
        SkillUpgrade(_type, 1);
    }

    //스킬 포인트 찍을때
    private void SkillUpgrade_SubBaseCheck()
    {
        // If exactly one of slots 0 and 2 is learned, it becomes the base attack; with both or
        // neither learned the selection stays.
        bool is_fireball = SkillTree[0].SkillLearn;
        bool is_infernol = SkillTree[2].SkillLearn;

        if(is_fireball && is_infernol) return;
        
        else if(is_fireball && !is_infernol)
        {
            BaseSkillSelect(UISkillType.BaseSkill_1);
        }
        else if(!is_fireball &&  is_infernol)
        {
            BaseSkillSelect(UISkillType.BaseSkill_2);
        }
        
    }

    //스킬레벨 가져오기
    public int Require_SkillUpgradeList(UISkillType _requireType)
    {
        // Stored level, including item levels; the mana tables read through this, and the damage
        // tables read i_SkillLV directly.
        return i_SkillLV[(int)_requireType];
    }

    //아이템 옵션 + 현재 보유중인 스킬에 대한 계산 + 비주얼
    public void ItemOption_Skill(UISkillType _type, int i_value)
    {
        // Changes the slot's item bonus by i_value, floored at 0. An unlearned slot only records
        // the bonus, which SkillUpgrade adds at first learning. For a learned slot the old bonus
        // comes out if flagged and the new one goes in: level 7 with bonus 2 and +1 becomes 7 - 2
        // + 3 = 8.
        int i_curLV = i_itemOptionSkillLV[(int)_type];
        i_itemOptionSkillLV[(int)_type] += i_value;
        if (i_itemOptionSkillLV[(int)_type] < 0)
        {
            i_itemOptionSkillLV[(int)_type] = 0;
        }

        //초기화 되지 않은 스킬일 경우 리턴
        if (Require_SkillUpgradeList(_type) == 0) return;

        if (!is_ApplyAllSkill[(int)_type])
        {
            is_ApplyAllSkill[(int)_type] = true;
        }
        else
        {
            i_SkillLV[(int)_type] -= i_curLV;
        }

        i_SkillLV[(int)_type] += i_itemOptionSkillLV[(int)_type];
        SkillTree[(int)_type].SkillUpgradeLVView(i_SkillLV[(int)_type]);
    }

    //아이템 옵션 - 전체 스킬
    public void ItemOption_AllSkill(int i_value)
    {
        // Same scheme for the all-skill bonus across every learned slot; unlearned slots are
        // skipped. The floor means 2 followed by -3 gives 0, and each flagged level loses 2.
        int i_curLV = i_ItemOption_AllSkill;
        i_ItemOption_AllSkill += i_value;
        if (i_ItemOption_AllSkill < 0)
        {
            i_ItemOption_AllSkill = 0;
        }

        for (int i = 0; i < i_SkillLV.Length; i++)
        {
            //초기화 되지 않은 스킬일 경우 건너뜀
            if (i_SkillLV[i] == 0) continue;

            if (!is_ApplyAllSkill[i])
            {
                is_ApplyAllSkill[i] = true;
            }
            else
            {
                i_SkillLV[i] -= i_curLV;
            }

            i_SkillLV[i] += i_ItemOption_AllSkill;
            SkillTree[i].SkillUpgradeLVView(i_SkillLV[i]);
        }
    }

    public void ItemOption_ActiveSkill(UISkillType _type, SkillName _name, int i_value)
    {
        // Only items for the chosen element count. Each skill name is routed to its slot; names
        // not listed, such as the meteor, blizzard and thunderstorm skills, change nothing.
        if (CS_player.SelectCharSkill == _type)
        {
            switch (_name)
            {
                case SkillName.FireBall:
                case SkillName.IceBall:
                case SkillName.Lightning:
                    ItemOption_Skill(UISkillType.BaseSkill_1, i_value);
                    break;
                case SkillName.FireInferno:
                case SkillName.IceFrost:
                case SkillName.LightningArrow:
                    ItemOption_Skill(UISkillType.BaseSkill_2, i_value);
                    break;
                case SkillName.FireRingOfFire:
                case SkillName.IceBlast:
                case SkillName.LightningNova:
                    ItemOption_Skill(UISkillType.Skill_2, i_value);
                    break;
                case SkillName.FireWall:
                case SkillName.IceFreezing:
                case SkillName.LightningConfuse:
                    ItemOption_Skill(UISkillType.Skill_1, i_value);
                    break;
            }
        }

    }


    //콜 스킬트리 위치값 설정 - 스킬시작
    public void SkillTreeSetting(UISkillType _type)
    {
        // Element slots that are active are set up with the new element and their own index.
        int i = 0;
        int j = 0;  //패시브 스킬트리 넘버링

        for (i = 0; i < (int)UISkillType.Skill_7_Max; i++)
        {
            if (SkillTree[i].gameObject.activeSelf)
            {
                SkillTree[i].SkillSetting(_type, i);
            }
        }

        // Passive slots that are active are set up with Passive_fastcast and a running passive
        // index.
        for (i = (int)UISkillType.Skill_7_Max; i < (int)UISkillType.Skill_14_Max; i++)
        {
            if (SkillTree[i].gameObject.activeSelf)
            {
                SkillTree[i].SkillSetting(UISkillType.Passive_fastcast, j);
            }

            // j advances for inactive slots too, so the passive index follows the slot's position.
            j++;
        }

        // The element is stored on the player before the joystick texture lookup, which reads it.
        CS_player.SelectCharSkill = _type;

        BaseSkillSelect_JoyStick(CS_player.CharUseAttackSkill);

        // Buttons 1 to 3, the element label and the character portrait switch to the chosen
        // element's sprites; other types change none of them.
        switch (_type)
        {
            case UISkillType.Skill_Fire:
                UIBtn_Menus[1].ChangeSkillType("sub skill button2_1");
                UIBtn_Menus[2].ChangeSkillType("sub skill button2_2");
                UIBtn_Menus[3].ChangeSkillType("sub skill button2_3");
                UI_skillTypeName.spriteName = "txt_fire";
                UI_skillTypeCharView.spriteName = "character button2_wizard1";

                break;
            case UISkillType.Skill_Ice:
                UIBtn_Menus[1].ChangeSkillType("sub skill button3_1");
                UIBtn_Menus[2].ChangeSkillType("sub skill button3_2");
                UIBtn_Menus[3].ChangeSkillType("sub skill button3_3");
                UI_skillTypeName.spriteName = "txt_ice";
                UI_skillTypeCharView.spriteName = "character button2_wizard2";
                break;
            case UISkillType.Skill_Lighting:
                UIBtn_Menus[1].ChangeSkillType("sub skill button1_1");
                UIBtn_Menus[2].ChangeSkillType("sub skill button1_2");
                UIBtn_Menus[3].ChangeSkillType("sub skill button1_3");
                UI_skillTypeName.spriteName = "txt_lightning";
                UI_skillTypeCharView.spriteName = "character button2_wizard3";
                break;

        }

        // Finally the player's own image is switched to the element.
        CS_player.Set_SkillType_CharImage(_type);
    }

    //스킬 DescriptionName
    private void Skill_DescriptionName(UISkillType _curType)
    {
        // Sprite name for the chosen element and active slot; any other pair leaves the name
        // empty.
        string SpriteName = string.Empty;

        switch (CS_player.SelectCharSkill)
        {
            case UISkillType.Skill_Fire:
                {
                    switch (_curType)
                    {
                        case UISkillType.BaseSkill_1:
                            SpriteName = "txt_fireball";
                            break;
                        case UISkillType.BaseSkill_2:
                            SpriteName = "txt_inferno";
                            break;
                        case UISkillType.Skill_1:
                            SpriteName = "txt_firewall";
                            break;
                        case UISkillType.Skill_2:
                            SpriteName = "txt_ringoffire";
                            break;
                        case UISkillType.Skill_3:
                            SpriteName = "txt_meteor";
                            break;
                    }

                }
                break;

            case UISkillType.Skill_Ice:
                {
                    switch (_curType)
                    {
                        case UISkillType.BaseSkill_1:
                            SpriteName = "txt_iceball";
                            break;
                        case UISkillType.BaseSkill_2:
                            SpriteName = "txt_frost";
                            break;
                        case UISkillType.Skill_1:
                            SpriteName = "txt_freezing";
                            break;
                        case UISkillType.Skill_2:
                            SpriteName = "txt_iceblast";
                            break;
                        case UISkillType.Skill_3:
                            SpriteName = "txt_blizzard";
                            break;
                    }

                }
                break;

            case UISkillType.Skill_Lighting:
                {
                    switch (_curType)
                    {
                        case UISkillType.BaseSkill_1:
                            SpriteName = "txt_lightning";
                            break;
                        case UISkillType.BaseSkill_2:
                            SpriteName = "txt_l_arrow";
                            break;
                        case UISkillType.Skill_1:
                            SpriteName = "txt_chaos";
                            break;
                        case UISkillType.Skill_2:
                            SpriteName = "txt_lightningnova";
                            break;
                        case UISkillType.Skill_3:
                            SpriteName = "txt_thunderstorm";
                            break;
                    }

                }
                break;


        }

        UI_description.spriteName = SpriteName.ToString();
    }

    private void Skill_DescriptionNamePassive(UISkillType _curType)
    {
        // Sprite name for a passive slot; other types leave it empty.
        string SpriteName = string.Empty;

        switch (_curType)
        {
            case UISkillType.Passive_healthup:
                SpriteName = "txt_lifeup";
                break;
            case UISkillType.Passive_manaup:
                SpriteName = "txt_manaup";
                break;
            case UISkillType.Passive_rush:
                SpriteName = "txt_rush";
                break;
            case UISkillType.Passive_focus:
                SpriteName = "txt_focus";
                break;
            case UISkillType.Passive_resist:
                SpriteName = "txt_poisonresist";
                break;
            case UISkillType.Passive_battlemage:
                SpriteName = "txt_battlemage";
                break;
            case UISkillType.Passive_fastcast:
                SpriteName = "txt_fastcast";
                break;
        }

        UI_description.spriteName = SpriteName.ToString();
    }

    //3초간 설명창 존재
    IEnumerator Skill_DescriptionViewTime(UISkillType _curType)
    {
        // Runs while Description stays true and stops once the counter reaches 3 seconds of scaled
        // time. Taps through SkillDescription reset the counter, so the tooltip stays up 3 seconds
        // after the last tap. Then the counter resets and the sprite is hidden.
        float _f_timer = 3f;
        while (Description)
        {
            _f_descriptionTime += Time.deltaTime;

            yield return null;

            if (_f_descriptionTime >= _f_timer)
            {
                break;
            }
        }

        _f_descriptionTime = 0f;
        Description = false;
        UI_description.gameObject.SetActive(Description);
    }

    
    private Vector3 Skill_DescriptionPos(int i_index)
    {
        // The offset table is built on first use.
        if (Vec3_descriptionPos == null || Vec3_descriptionPos.Length == 0) {
            Init_Skill_DescriptionPos();
        }
        return Vec3_descriptionPos[i_index];
    }

    private void Init_Skill_DescriptionPos() {
        // One offset per slot up to Skill_14_Max, in the icon's local space since the tooltip is
        // reparented under the icon.
        Vec3_descriptionPos = new Vector3[(int)UISkillType.Skill_14_Max];
        Vec3_descriptionPos[0] = XYZ(-90, -80, 0);
        Vec3_descriptionPos[1] = XYZ(0, 0, 0);
        Vec3_descriptionPos[2] = XYZ(-80, -80, 0);
        Vec3_descriptionPos[3] = XYZ(0, 0, 0);
        Vec3_descriptionPos[4] = XYZ(-100, -80, 0);
        Vec3_descriptionPos[5] = XYZ(-130, -80, 0);
        Vec3_descriptionPos[6] = XYZ(80, 70, 0);
        Vec3_descriptionPos[7] = XYZ(-90, -80, 0);
        Vec3_descriptionPos[8] = XYZ(-140, -80, 0);
        Vec3_descriptionPos[9] = XYZ(-70, -80, 0);
        Vec3_descriptionPos[10] = XYZ(-124, -80, 0);
        Vec3_descriptionPos[11] = XYZ(-150, -80, 0);
        Vec3_descriptionPos[12] = XYZ(-133, -80, 0);
        Vec3_descriptionPos[13] = XYZ(-20, 30, 0);
    
    
    }


    //설명창 호출
    public bool Description
    {
        get { return is_description; }
        set { is_description = value; }
    }

    public void SkillDescription(UISkillType _curType, Transform Trans_skillIcon)
    {
        // Element slots below Skill_7_Max use the element names; all others use the passive names.
        if (_curType < UISkillType.Skill_7_Max)
        {
            Skill_DescriptionName(_curType);
        }
        else
        {
            Skill_DescriptionNamePassive(_curType);
        }

        // Reparenting first makes the slot offset relative to the tapped icon.
        UI_description.transform.parent = Trans_skillIcon;
        UI_description.transform.localPosition = Skill_DescriptionPos((int)_curType);

        // The first tap shows the tooltip and starts its timer; later taps only restart the
        // 3-second count.
        if (!Description)
        {
            Description = true;
            UI_description.gameObject.SetActive(Description);
            StartCoroutine(Skill_DescriptionViewTime(_curType));
        }
        else
        {
            _f_descriptionTime = 0f;
        }
    }

    //기본공격 스킬 선택
    public void BaseSkillSelect(UISkillType _curType)
    {
        // Enables the chosen base attack, tells the player, updates the joystick texture and
        // disables the other base attack.
        SkillTree[(int)_curType].BaseSkillEnable(true);
        CS_player.CharUseAttackSkill = _curType;

        BaseSkillSelect_JoyStick(CS_player.CharUseAttackSkill);

        //서로 호환
        if (_curType == UISkillType.BaseSkill_1)
        {
            SkillTree[(int)UISkillType.BaseSkill_2].BaseSkillEnable(false);
        }
        else if(_curType == UISkillType.BaseSkill_2)
        {
            SkillTree[(int)UISkillType.BaseSkill_1].BaseSkillEnable(false);
        }
    }

    private void BaseSkillSelect_JoyStick(UISkillType _type)
    {
        // Picks the right-stick texture from element and base attack, in the pairs set out on
        // Tex_joystick.
        switch (CS_player.SelectCharSkill)
        {
            case UISkillType.Skill_Fire:
                if (_type == UISkillType.BaseSkill_1)
                {
                    GObj_joystick[1].GetComponent<EasyJoystick>().touchTexture = Tex_joystick[0];
                }
                else if (_type == UISkillType.BaseSkill_2)
                {
                    GObj_joystick[1].GetComponent<EasyJoystick>().touchTexture = Tex_joystick[1];
                }
                break;

            case UISkillType.Skill_Ice:
                if (_type == UISkillType.BaseSkill_1)
                {
                    GObj_joystick[1].GetComponent<EasyJoystick>().touchTexture = Tex_joystick[2];
                }
                else if (_type == UISkillType.BaseSkill_2)
                {
                    GObj_joystick[1].GetComponent<EasyJoystick>().touchTexture = Tex_joystick[3];
                }
                break;

            case UISkillType.Skill_Lighting:
                if (_type == UISkillType.BaseSkill_1)
                {
                    GObj_joystick[1].GetComponent<EasyJoystick>().touchTexture = Tex_joystick[4];
                }
                else if (_type == UISkillType.BaseSkill_2)
                {
                    GObj_joystick[1].GetComponent<EasyJoystick>().touchTexture = Tex_joystick[5];
                }
                break;
        }
    }

    //스킬별 데미지
    public float Get_SkillLVDamage(SkillName _type)
    {
        // Damage is the level table for the skill plus a flat item bonus: fireball at level 5
        // gives 18, plus a bonus of 3 gives 21. Names not listed give the bonus alone.
        float f_returnValue = 0;
        switch (_type)
        {
              case SkillName.FireBall:
                f_returnValue = SkillDamage_FireBall();
                break;
              case SkillName.FireInferno:
                f_returnValue = SkillDamage_FireInferno();
                break;
              case SkillName.FireWall:
                f_returnValue = SkillDamage_FireWall();
                break;
              case SkillName.FireRingOfFire:
                f_returnValue = SkillDamage_FireRingOfFire();
                break;
              case SkillName.FireMeteor:
                f_returnValue = SkillDamage_FireMeteor();
                 break;

                //아이스
              case SkillName.IceBall:
                f_returnValue = SkillDamage_IceBall();
                 break;
              case SkillName.IceFrost:
                f_returnValue = SkillDamage_IceFrost();
                 break;
              case SkillName.IceFreezing:
                f_returnValue = SkillDamage_IceFreezing();
                 break;
              case SkillName.IceBlast:
                f_returnValue = SkillDamage_IceBlast();
                break;
              case SkillName.IceBlizzard:
                f_returnValue = SkillDamage_IceBlizzard();
                break;


                //라이트닝
              case SkillName.Lightning:
                f_returnValue = SkillDamage_Lightning();
                break;
              case SkillName.LightningArrow:
                f_returnValue = SkillDamage_LightningArrow();
				break;
              case SkillName.LightningConfuse:
                f_returnValue = SkillDamage_LightningConfuse();
                break;
              case SkillName.LightningNova:
                f_returnValue = SkillDamage_LightningNova();
                break;
              case SkillName.LightningThunderstorm:
                f_returnValue = SkillDamage_LightningThunderstorm();
                break;

               default:
               break;
        }

        f_returnValue += f_ItemOption_AddDamage;

        return f_returnValue;
    }

    //데미지가 몬스터 머리위에서 나타남.
    public void SkillDamageViewerPos(Vector3 Vec3_enemyPos, float f_damage)
    {
        // Takes a pooled label; when none is free, no number is shown.
        GameObject GObj_view = Pool_viewHitDamage.Newitem();

        if (GObj_view == null) return;

        // The UI camera (on this object's parent) and the main camera are looked up on first use.
        if (UICam == null)
        {
            UICam = transform.parent.gameObject.GetComponent<Camera>();
        }

        if(playCam == null)
        {
            playCam = Camera.main;
        }

        // The enemy position goes to the main camera's viewport, then back to world space through
        // the UI camera, so the label lands over the enemy on screen.
        Vector3 _Vec3_enemyPos = UICam.ViewportToWorldPoint(playCam.WorldToViewportPoint(Vec3_enemyPos));
        _Vec3_enemyPos = XY(_Vec3_enemyPos);


        GObj_view.transform.position = _Vec3_enemyPos + Y(0.4f);

        GObj_view.GetComponent<ViewDamageCenter>().Order(f_damage);

    }

    public void SkillDamageView_Rest(GameObject GObj_item)
    {
        // Hands a finished damage label back to the pool.
        Pool_viewHitDamage.RestItem(GObj_item);
    }

    //보스 체력바
    public bool BossHPBarState
    {
        get { return is_bossHPBar; }
        set { is_bossHPBar = value; }
    }

    public void BossHPBarCenter(Vector3 Vec3_pos)
    {
        // Places the boss bar over a world position with the same two-camera mapping as the damage
        // labels.
        if (UICam == null)
        {
            UICam = transform.parent.gameObject.GetComponent<Camera>();
        }

        if (playCam == null)
        {
            playCam = Camera.main;
        }

        Vector3 _Vec3_bossPos = UICam.ViewportToWorldPoint(playCam.WorldToViewportPoint(Vec3_pos));
        _Vec3_bossPos = XY(_Vec3_bossPos);

        UISlider_BossHPBar.transform.position = _Vec3_bossPos + Y(0.8f);
    }

    public void BossHPBarCenter(bool is_state)
    {
        // Showing the bar also resets its value to 1; hiding keeps the value.
        if (is_state)
        {
            BossHPBarCenter(1f);
        }

        BossHPBarState = is_state;
        UISlider_BossHPBar.gameObject.SetActive(BossHPBarState);
    }

    public void BossHPBarCenter(float f_curHP)
    {
        // Writes the given value straight to the slider.
        UISlider_BossHPBar.value = f_curHP;
    }
    #endregion

    #region 스킬 DamageDecimal - 스킬 데미지
    //불볼 데미지
    float SkillDamage_FireBall()
    {
        // Fireball damage by the level of slot 0; level 0 uses level 1's value and levels from 25
        // up give 180.
        float f_damage = 0;
        switch (i_SkillLV[0])
        {
            case 0:
            case 1: f_damage = 4; break;
            case 2: f_damage = 7; break;
            case 3: f_damage = 10; break;
            case 4: f_damage = 14; break;
            case 5: f_damage = 18; break;
            case 6: f_damage = 22; break;
            case 7: f_damage = 26; break;
            case 8: f_damage = 30; break;
            case 9: f_damage = 35; break;
            case 10: f_damage = 40; break;
            case 11: f_damage = 45; break;
            case 12: f_damage = 50; break;
            case 13: f_damage = 55; break;
            case 14: f_damage = 60; break;
            case 15: f_damage = 72; break;
            case 16: f_damage = 80; break;
            case 17: f_damage = 87; break;
            case 18: f_damage = 95; break;
            case 19: f_damage = 105; break;
            case 20: f_damage = 115; break;
            case 21: f_damage = 125; break;
            case 22: f_damage = 137; break;
            case 23: f_damage = 150; break;
            case 24: f_damage = 165; break;
            case 25:
            default: f_damage = 180; break;

        }

        return f_damage;
    }

    //이너널 데미지
    float SkillDamage_FireInferno()
    {
        float f_damage = 0;
        // Inferno damage by the level of slot 2, capped at 50 from level 20 on.
        switch (i_SkillLV[2])
        {
            case 0:
            case 1: f_damage = 2.5f; break;
            case 2: f_damage = 3.5f; break;
            case 3: f_damage = 5; break;
            case 4: f_damage = 7; break;
            case 5: f_damage = 9; break;
            case 6: f_damage = 12; break;
            case 7: f_damage = 15; break;
            case 8: f_damage = 18; break;
            case 9: f_damage = 20; break;
            case 10: f_damage = 22;  break;
            case 11: f_damage = 24; break;
            case 12: f_damage = 26; break;
            case 13: f_damage = 28; break;
            case 14: f_damage = 30; break;
            case 15: f_damage = 33; break;
            case 16: f_damage = 35; break;
            case 17: f_damage = 37; break;
            case 18: f_damage = 40; break;
            case 19: f_damage = 45; break;
            case 20: f_damage = 50; break;

            default: f_damage = 50; break;
        }

        return f_damage;

    }

    //불의 벽 데미지
    float SkillDamage_FireWall()
    {
        float f_damage = 0;
        // The element skills read slots 4, 5 and 6 by number rather than through UISkillType; fire
        // wall uses slot 4 and is capped at 150.
        switch (i_SkillLV[4])
        {
            case 0:
            case 1: f_damage = 10; break;
            case 2: f_damage = 25; break;
            case 3: f_damage = 45; break;
            case 4: f_damage = 70; break;
            case 5: f_damage = 100; break;
            case 6: f_damage = 130; break;
            case 7:
            default: f_damage = 150; break;
        }
        return f_damage;
    }

    //불의 고리
    float SkillDamage_FireRingOfFire()
    {
        float f_damage = 0;
        // Ring of fire reads slot 5, capped at 120 from level 5.
        switch (i_SkillLV[5])
        {
            case 0:
            case 1: f_damage = 25; break;
            case 2: f_damage = 40; break;
            case 3: f_damage = 60; break;
            case 4: f_damage = 90; break;
            case 5:
            default: f_damage = 120; break;
        }
        return f_damage;
    }

    //메테오
    float SkillDamage_FireMeteor()
    {
        float f_damage = 0;
        // Meteor reads slot 6, 100 per level up to 500.
        switch (i_SkillLV[6])
        {
            case 0:
            case 1: f_damage = 100; break;
            case 2: f_damage = 200; break;
            case 3: f_damage = 300; break;
            case 4: f_damage = 400; break;
            case 5:
            default: f_damage = 500; break;
        }
        return f_damage;
    }

    //아이스볼 데미지
    float SkillDamage_IceBall()
    {
        float f_damage = 0;
        switch (i_SkillLV[0])
        {
            case 0:
            case 1: f_damage = 2; break;
            case 2: f_damage = 4; break;
            case 3: f_damage = 6; break;
            case 4: f_damage = 8; break;
            case 5: f_damage = 10; break;
            case 6: f_damage = 12; break;
            case 7: f_damage = 15; break;
            case 8: f_damage = 17; break;
            case 9: f_damage = 21; break;
            case 10: f_damage = 25; break;
            case 11: f_damage = 28; break;
            case 12: f_damage = 31; break;
            case 13: f_damage = 35; break;
            case 14: f_damage = 39; break;
            case 15: f_damage = 41; break;
            case 16: f_damage = 45; break;
            case 17: f_damage = 50; break;
            case 18: f_damage = 55; break;
            case 19: f_damage = 60;  break;
            case 20: f_damage = 70; break;

            default: f_damage = 70; break;
        }

        // Iceball damage is halved after the lookup: level 5 gives 10 * 0.5 = 5.
        return f_damage * 0.5f;

    }

    //프로스트 데미지
    float SkillDamage_IceFrost()
    {
        float f_damage = 0;
        switch (i_SkillLV[2])
        {
            case 0:
            case 1: f_damage = 2.5f; break;
            case 2: f_damage = 3.5f; break;
            case 3: f_damage = 5; break;
            case 4: f_damage = 7; break;
            case 5: f_damage = 9; break;
            case 6: f_damage = 12; break;
            case 7: f_damage = 15; break;
            case 8: f_damage = 18; break;
            case 9: f_damage = 20; break;
            case 10: f_damage = 22; break;
            case 11: f_damage = 24; break;
            case 12: f_damage = 26; break;
            case 13: f_damage = 28; break;
            case 14: f_damage = 30; break;
            case 15: f_damage = 33; break;
            case 16: f_damage = 35; break;
            case 17: f_damage = 37; break;
            case 18: f_damage = 40; break;
            case 19: f_damage = 45; break;
            case 20: f_damage = 50; break;

            default: f_damage = 50; break;
        }

        return f_damage;
    }

    //프리징
    float SkillDamage_IceFreezing()
    {
        float f_damage = 0;
        switch (i_SkillLV[4])
        {
             case 0:
             case 1: f_damage = 8; break;
             case 2: f_damage = 12; break;
             case 3: f_damage = 16; break;
             case 4: f_damage = 20; break;
             case 5: f_damage = 24; break;
             case 6: f_damage = 28; break;
             case 7:
            default: f_damage = 32; break;
        }
        return f_damage;
    }
  //블래스트
    float SkillDamage_IceBlast()
    {
        float f_damage = 0;
        switch (i_SkillLV[5])
        {
             case 0:
             case 1: f_damage = 22; break;
             case 2: f_damage = 37; break;
             case 3: f_damage = 55; break;
             case 4: f_damage = 75; break;
             case 5:
            default: f_damage = 85; break;
        }
        return f_damage;
    }

    //블리자드
    float SkillDamage_IceBlizzard()
    {
        float f_damage = 0;
        switch (i_SkillLV[6])
        {
             case 0:
             case 1: f_damage = 100; break;
             case 2: f_damage = 200; break;
             case 3: f_damage = 300; break;
             case 4: f_damage = 400; break;
             case 5:
            default: f_damage = 500; break;
        }
        return f_damage;
    }


    //라이트닝 볼트 데미지
    float SkillDamage_Lightning()
    {
        float f_damage = 0;
        // Lightning uses the same table as inferno and frost, read from slot 0.
        switch (i_SkillLV[0])
        {
            case 0:
            case 1: f_damage = 2.5f; break;
            case 2: f_damage = 3.5f; break;
            case 3: f_damage = 5; break;
            case 4: f_damage = 7; break;
            case 5: f_damage = 9; break;
            case 6: f_damage = 12; break;
            case 7: f_damage = 15; break;
            case 8: f_damage = 18; break;
            case 9: f_damage = 20; break;
            case 10: f_damage = 22; break;
            case 11: f_damage = 24; break;
            case 12: f_damage = 26; break;
            case 13: f_damage = 28; break;
            case 14: f_damage = 30; break;
            case 15: f_damage = 33; break;
            case 16: f_damage = 35; break;
            case 17: f_damage = 37; break;
            case 18: f_damage = 40; break;
            case 19: f_damage = 45; break;
            case 20: f_damage = 50; break;

            default: f_damage = 50; break;
        }

        return f_damage;

    }
    //라이트닝 알로우 데미지
    float SkillDamage_LightningArrow()
    {
        float f_damage = 0;
        // Lightning arrow reads slot 2, capped at 31 from level 20.
        switch (i_SkillLV[2])
        {
            case 0:
            case 1: f_damage = 1; break;
            case 2: f_damage = 2; break;
            case 3: f_damage = 3; break;
            case 4: f_damage = 3.5f; break;
            case 5: f_damage = 4f; break;
            case 6: f_damage = 5; break;
            case 7: f_damage = 6; break;
            case 8: f_damage = 7; break;
            case 9: f_damage = 8; break;
            case 10: f_damage = 9; break;
            case 11: f_damage = 10; break;
            case 12: f_damage = 11; break;
            case 13: f_damage = 12.5f; break;
            case 14: f_damage = 14; break;
            case 15: f_damage = 16; break;
            case 16: f_damage = 18; break;
            case 17: f_damage = 21; break;
            case 18: f_damage = 24; break;
            case 19: f_damage = 27; break;
            case 20: f_damage = 31; break;

            default: f_damage = 31; break;
        }

        return f_damage;
    }

    //라이트닝 콘퓨즈
    float SkillDamage_LightningConfuse()
    {
        float f_damage = 0;
        switch (i_SkillLV[4])
        {
            case 0:
            case 1: f_damage = 8; break;
            case 2: f_damage = 12; break;
            case 3: f_damage = 16; break;
            case 4: f_damage = 20; break;
            case 5: f_damage = 24; break;
            case 6: f_damage = 28; break;
            case 7:
            default: f_damage = 32; break;
        }
        return f_damage;
    }

    //라이트닝 노바
    float SkillDamage_LightningNova()
    {
        float f_damage = 0;
        switch (i_SkillLV[5])
        {
            case 0:
            case 1: f_damage = 35; break;
            case 2: f_damage = 50; break;
            case 3: f_damage = 65; break;
            case 4: f_damage = 80; break;
            case 5:
            default: f_damage = 95; break;
        }
        return f_damage;
    }

    //라이트닝 썬더
    float SkillDamage_LightningThunderstorm()
    {
        float f_damage = 0;
        switch (i_SkillLV[6])
        {
            case 0:
            case 1: f_damage = 100; break;
            case 2: f_damage = 200; break;
            case 3: f_damage = 300; break;
            case 4: f_damage = 400; break;
            case 5:
            default: f_damage = 500; break;
        }
        return f_damage;
    }


   #endregion

    #region Enemy Spawn 데미지 , 경험치, 골드

    //몬스터별 체력피
    public int EnemyMaxHP(Root_Common.SpawnList _spawnType, Root_Common.EnemyClass _class)
    {
        // Maximum HP by enemy type and class. Any type or class not listed, such as EClass_Null,
        // gets 1.
        int i_returnValue = 1;
        switch (_spawnType)
        {
            case Root_Common.SpawnList.Enemy_Skull:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 4; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 12; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 24; break;
                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Archar:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 4; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 8; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 12; break;
                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Mage:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 8; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 16; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 22; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Sword:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 30; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 40; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 50; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_MageStaff:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 30; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 45; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 60; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 60; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 100; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 160; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA_Mace:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 120; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 180; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 250; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeB:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 60; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 100; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 160; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeB_Axe:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 150; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 200; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 290; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_Mage:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 50; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 70; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 90; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_MageStaff:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 70; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 90; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 110; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Zombie_TypeA:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 33; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 40; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 55; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Zombie_TypeB:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 40; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 52; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 70; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Zombie_TypeC:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 52; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 70; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 90; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Poison:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 22; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 33; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 44; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Mummy:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 22; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 33; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 44; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Bomb:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 4; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 7; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 10; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_BossKnight:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 750; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 1300; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 2000; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_BossSummoner:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 1300; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 2000; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 3000; break;
                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_BossLast:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: i_returnValue = 1800; break;
                        case Root_Common.EnemyClass.EClass_Normal: i_returnValue = 3000; break;
                        case Root_Common.EnemyClass.EClass_Hard: i_returnValue = 4000; break;
                    }
                }
                break;

        }

        return i_returnValue;
    }

    //몬스터별 데미지
    public void EnemyDamage(Root_Common.SpawnList _type, Root_Common.EnemyClass _class)
    {
        // Nothing happens while not playing.
        if (!is_play) return;

        // Portal channelling is cancelled before the invincibility check, so a hit stops it even
        // when no damage follows.
        PortalCancle();

        if (Invincible) return;

        // The player's hit reaction runs even when the table below gives 0.
        CS_player.HitAction();

        float f_damage = 0;
        switch (_type)
        {
            case Root_Common.SpawnList.Enemy_Skull:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 2; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 4; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 8; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Archar:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 2; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 3; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 4; break;

                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Mage:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 4; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 8; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 12; break;

                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Sword:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 16; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 28; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 40; break;

                    }
                }
                break;
            // The staff-carrying mage types deal 0, as does any type not listed, such as the
            // summoner boss.
            case Root_Common.SpawnList.Enemy_Skull_MageStaff:
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 28; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 40; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 60; break;

                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA_Mace:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 40; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 60; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 80; break;

                    }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeB:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 28; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 40; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 60; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Orc_TypeB_Axe:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 50; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 65; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 80; break;

                    }

                }
                break;
            case Root_Common.SpawnList.Enemy_Orc_Mage:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 35; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 50; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 65; break;

                    }

                }
                break;
            case Root_Common.SpawnList.Enemy_Orc_MageStaff:
                break;

            case Root_Common.SpawnList.Enemy_Zombie_TypeA:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 12; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 18; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 24; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Zombie_TypeB:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 20; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 25; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 35; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Zombie_TypeC:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 28; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 38; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 48; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Poison:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 11; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 15; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 20; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Mummy:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 11; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 21; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 35; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Bomb:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 20; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 25; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 30; break;

                    }
                }
                break;
            // Trap damage is flat, regardless of class.
            case Root_Common.SpawnList.Enemy_Trap_UpDown:
                f_damage = 33;
                break;
            case Root_Common.SpawnList.Enemy_PoisonTrap:
                f_damage = 10;
                break;
            case Root_Common.SpawnList.Enemy_BossKnight:
                {
                    switch (_class)
                    {
                        case Root_Common.EnemyClass.EClass_Easy: f_damage = 20; break;
                        case Root_Common.EnemyClass.EClass_Normal: f_damage = 25; break;
                        case Root_Common.EnemyClass.EClass_Hard: f_damage = 30; break;

                    }
                }
                break;
            case Root_Common.SpawnList.Enemy_BossLast:
                f_damage = 60;
                break;
        }

        float f_tempEasyDamage;
        // Poison damage is cut by the poison resist fraction and other damage by the shield
        // fraction: Orc_TypeA hard deals 60, cut to 45 with a shield of 0.25.
        switch (_type)
        {
            case SpawnList.Enemy_PoisonTrap: 
                if(f_ItemOption_PoisonResist !=0)
                {
                    f_tempEasyDamage = f_damage * f_ItemOption_PoisonResist;
                    f_damage -= f_tempEasyDamage;
                }


                break;

            default:
                if (f_ItemOption_ShieldDamage != 0)
                {
                    f_tempEasyDamage = f_damage * f_ItemOption_ShieldDamage;
                    f_damage -= f_tempEasyDamage;
                }


                break;

        }

        // A fraction above 1 would push the damage below zero, so it is floored at 0.
        if (f_damage < 0) f_damage = 0;

        // Negated because Set_UIUpdateType treats a negative change as a drain.
        f_damage *= -1;

        Hit_EnemyDamage(f_damage);

    }

    public void EnemyPoisonTrapDamage()
    {
        // Each exposure sets the next tick to the first second. If no poison timer is running it
        // starts one; otherwise it resets the time, giving another full seven seconds.
        i_poisonTrapCount = 1;
        if (f_poisonTrapTime == 0)
        {
            StartCoroutine(EnemyPoisonTrap_SecDamage());
        }
        else
        {
            f_poisonTrapTime = 0f;
        }
    }

    IEnumerator EnemyPoisonTrap_SecDamage()
    {
        // A tick of 10 poison damage lands each time the elapsed time passes a whole second, so
        // one exposure gives ticks at 1 to 7 seconds. That is 70 before the resist cut. The loop
        // also ends when play stops.
        while (is_play)
        {
            f_poisonTrapTime += Time.deltaTime;

            if (f_poisonTrapTime >= i_poisonTrapCount)
            {
                i_poisonTrapCount++;
                EnemyDamage(Root_Common.SpawnList.Enemy_PoisonTrap, Root_Common.EnemyClass.EClass_Null);
            }

            if (f_poisonTrapTime >= f_poisonTrapTimeMax)
            {
                break;
            }

            yield return null;
        }

        // Zero marks that no timer is running, so the next exposure starts a new one.
        f_poisonTrapTime = 0f;
    }

    public void EnemyExp(Root_Common.SpawnList _type, Root_Common.EnemyClass _class)
    {
        // Experience by enemy type and class; unlisted types and classes, including the bomb skull
        // and the bosses, give 1.
        int i = 1;
        switch (_type)
        {
            case Root_Common.SpawnList.Enemy_Skull:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 22; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 33; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 40; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Archar:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 22; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 33; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 40; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Mage:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 33; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 44; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 55; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Sword:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 100; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 130; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 160; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_MageStaff:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 50; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 70; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 90; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 130; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 160; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 200; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA_Mace:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 200; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 250; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 300; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeB:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 130; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 160; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 200; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeB_Axe:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 240; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 300; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 400; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_Mage:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 160; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 200; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 350; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_MageStaff:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 200; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 280; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 360; }
                }
                break;


            case Root_Common.SpawnList.Enemy_Zombie_TypeA:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 55; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 70; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 85; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Zombie_TypeB:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 70; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 88; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 110; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Zombie_TypeC:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 120; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 135; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 155; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Poison:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 55; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 70; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 85; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Mummy:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 33; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 44; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 55; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Bomb:
                break;
        }

        // The amount goes through Set_CharExp_Accumulation, so the item bonus and level cap apply.
        Set_CharExp_Accumulation(i);
    }

    //몬스터별 골드
    public int EnemyGold(Root_Common.SpawnList _type, Root_Common.EnemyClass _class)
    {
        // Gold by enemy type and class, with 1 for anything unlisted. The item gold bonus is not
        // applied here; Set_CharGold applies it.
        int i = 1;
        switch (_type)
        {
            case Root_Common.SpawnList.Enemy_Skull:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 4; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 8; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 12; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Archar:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 4; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 6; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 8; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Mage:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 8; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 10; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 12; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Sword:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 30; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 40; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 50; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_MageStaff:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 30; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 40; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 50; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 40; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 60; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 80; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeA_Mace:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 60; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 80; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 100; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Orc_TypeB:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 40; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 60; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 100; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_TypeB_Axe:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 80; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 120; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 180; }
                }
                break;


            case Root_Common.SpawnList.Enemy_Orc_Mage:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 70; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 85; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 100; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Orc_MageStaff:
                break;

            case Root_Common.SpawnList.Enemy_Zombie_TypeA:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 24; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 32; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 48; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Zombie_TypeB:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 32; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 48; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 60; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Zombie_TypeC:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 50; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 65; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 80; }
                }
                break;

            case Root_Common.SpawnList.Enemy_Skull_Poison:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 25; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 35; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 45; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Mummy:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 22; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 35; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 50; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Skull_Bomb:
                {
                    if (_class == Root_Common.EnemyClass.EClass_Easy) { i = 15; }
                    else if (_class == Root_Common.EnemyClass.EClass_Normal) { i = 25; }
                    else if (_class == Root_Common.EnemyClass.EClass_Hard) { i = 30; }
                }
                break;
            case Root_Common.SpawnList.Enemy_Trap_UpDown:
                i = 33;
                break;
            case Root_Common.SpawnList.Enemy_PoisonTrap:
                i = 10;
                break;
            // Bosses give a flat amount regardless of class.
            case SpawnList.Enemy_BossKnight:
                i = 2000;
                break;
            case SpawnList.Enemy_BossSummoner:
                i = 5000;
                break;
            case SpawnList.Enemy_BossLast:
                i = 15000;
                break;
        }

        return i;
    }
    #endregion

    #region 아이템 옵션 - UI 관련 + 스킬 관련
    //회복 수치
    public void ItemOption_RecoverMp(ItemType _type, float f_value)
    {
        // Each item slot adds base MP regen times f_value to the running rate; the per-item field
        // keeps only the latest amount. A ring at 0.5 adds 0.0065 per frame.
        switch (_type)
        {
            case ItemType.Item_RING:
                f_ItemOption_RecoverMp_Ring = f_baseRecoverMp * f_value;
                f_naturalHealing[1] += f_ItemOption_RecoverMp_Ring;
                break;

            case ItemType.Item_STAFF:
                f_ItemOption_RecoverMp_Staff = f_baseRecoverMp * f_value;
                f_naturalHealing[1] += f_ItemOption_RecoverMp_Staff;
                break;
            case ItemType.Item_AMULET:
                f_ItemOption_RecoverMp_Amulet = f_baseRecoverMp * f_value;
                f_naturalHealing[1] += f_ItemOption_RecoverMp_Amulet;
                break;
            // Any other item type recomputes the focus passive instead.
            default:
                PassiveSkillOption_RecoverMp();
                break;
        }

    }

    //버프 아이템 효과
    public void BuffOption_RecoverMp(float f_value)
    {
        // The buff adds base MP regen times f_value to the running rate.
        f_BuffOption_RecoverMp = f_baseRecoverMp * f_value;
        f_naturalHealing[1] += f_BuffOption_RecoverMp;
    }

    //패시브 스킬 focus - 마나
    private void PassiveSkillOption_RecoverMp()
    {
        //이전 패시브 옵션이 적용되어 있을 경우 제거
        if(f_PassiveOption_RecoverMp != 0)
        {
            // The previous passive amount comes out first, so the rate holds only one focus
            // contribution.
            f_naturalHealing[1] -= f_PassiveOption_RecoverMp;
        }

        f_PassiveOption_RecoverMp = Passive_RecoverMP();
        f_naturalHealing[1] += f_PassiveOption_RecoverMp;
    }

    private float Passive_RecoverMP()
    {
         float f_value = .0f;

         // Focus level table: levels 0 and 1 give 0.01 and any level above 7 gives 0.07.
         switch (Require_SkillUpgradeList(UISkillType.Passive_focus))
         {
             case 0:
             case 1: f_value = 0.01f; break;
             case 2: f_value = 0.015f; break;
             case 3: f_value = 0.022f ; break;
             case 4: f_value = 0.03f; break;
             case 5: f_value = 0.038f; break;
             case 6: f_value = 0.047f ; break;
             case 7: f_value = .06f; break;
             default: f_value = .07f; break;
         }

         return f_value;
    }

    public void ItemOption_RecoverHp(ItemType _type, float f_value)
    {
        // Same scheme for HP regen from rings, staffs and amulets; other types change nothing.
        switch (_type)
        {
            case ItemType.Item_RING:
                f_ItemOption_RecoverHp_Ring = f_baseRecoverHp * f_value;
                f_naturalHealing[0] += f_ItemOption_RecoverHp_Ring;
                break;

            case ItemType.Item_STAFF:
                f_ItemOption_RecoverHp_Staff = f_baseRecoverHp * f_value;
                f_naturalHealing[0] += f_ItemOption_RecoverHp_Staff;
                break;
            case ItemType.Item_AMULET:
                f_ItemOption_RecoverHp_Amulet = f_baseRecoverHp * f_value;
                f_naturalHealing[0] += f_ItemOption_RecoverHp_Amulet;
                break;
        }

    }

    //버프 아이템 효과
    public void BuffOption_RecoverHp(float f_value)
    {
        // The HP buff adds base HP regen times f_value to the running rate.
        f_BuffOption_RecoverHp = f_baseRecoverHp * f_value;
        f_naturalHealing[0] += f_BuffOption_RecoverHp;

    }


    public void NoThingAction_Effect(bool is_value)
    {
        // Adds one base step to each rate when true and removes one when false. The base HP step
        // of 0.005 becomes 0.010 while active, so calls must come in matching pairs to return to
        // the old rates.
        if (is_value)
        {
            f_naturalHealing[0] += f_baseRecoverHp;
            f_naturalHealing[1] += f_baseRecoverMp;
        }
        else
        {
            f_naturalHealing[0] -= f_baseRecoverHp;
            f_naturalHealing[1] -= f_baseRecoverMp;
        }
    }

    public void ItemOption_AddDamage(float f_addValue)
    {
        // The item damage, experience and gold bonuses are summed over calls; removal passes a
        // negative value.
        f_ItemOption_AddDamage += f_addValue;
    }

    public void ItemOption_AddEXP(float f_addValue)
    {
        f_ItemOption_AddEXP += f_addValue;
    }

    public void ItemOption_AddGold(float f_addValue)
    {
        f_ItemOption_AddGold += f_addValue;
    }

    public void ItemOption_Rush(float f_addValue)
    {
        // Summed item speed plus the passive speed goes to the player after each change.
        f_ItemOption_Rush += f_addValue;
        CS_player.Set_MoveSpeed(f_SkillOption_Rush + f_ItemOption_Rush);
    }

    public void SkillOption_Rush(float f_Value)
    {
        // The passive speed replaces the old passive value, then the sum goes to the player.
        f_SkillOption_Rush = f_Value;
        CS_player.Set_MoveSpeed(f_SkillOption_Rush + f_ItemOption_Rush);
    }

    public void ItemSkillOption_Fastcast(float f_addValue)
    {
        // The summed cast-speed bonus goes to the player after each change.
        f_ItemOption_FastCast += f_addValue;
        CS_player.Set_FastCast(f_ItemOption_FastCast);
    }

    public void ItemOption_ShieldDamage(float f_addValue)
    {
        // Summed fraction used by EnemyDamage for non-poison hits.
        f_ItemOption_ShieldDamage += f_addValue;
    }

    public void Hit_EnemyDamage(float f_damage)
    {
        // Expects a negative value for damage and passes it unchanged to the HP gauge.
        Set_UIUpdateType(UIUpdateType.HP, f_damage);
    }

    public void ItemSkillOption_HP_MP_Controll(UIUpdateType _type, int i_lv)
    {
        // Item health or mana levels are summed, then the gauge is rebuilt with its position and
        // scale transforms (0 and 2 for HP, 1 and 3 for MP).
        if (_type == UIUpdateType.HP)
        {
            i_ItemOption_LifeUp += i_lv;
            Setting_HPMPBar(_type, 0, 2);
        }
        else
        {
            i_ItemOption_ManaUp += i_lv;
            Setting_HPMPBar(_type, 1, 3);
        }
        
    }


    private void Setting_HPMPBar(UIUpdateType _type, int i_posType, int i_sizeType)
    {
        // Rebuilds one gauge from item levels plus its passive level: sets bar position and width,
        // sets the maximum, then refills. HP bars are mirrored to negative x.
        int i_lv = 0;
        int i_returnValue = 1;
        float f_value = 25;
        if (_type == UIUpdateType.HP)
        {
            i_returnValue = -1;
            i_lv = i_ItemOption_LifeUp + Require_SkillUpgradeList(UISkillType.Passive_healthup);
        }

        else
        {
            i_lv = i_ItemOption_ManaUp + Require_SkillUpgradeList(UISkillType.Passive_manaup);
        }


        // Layout by level: 0 puts the bar at x 158 with scale 0.25, 1 to 2 at 258 with 0.39, and 3
        // to 5 at 358 with 0.52. Level 6 and above keep the last layout.
        switch (i_lv)
        {
            case 0: Trans_HpMpLVManager[i_posType].localPosition = new Vector3(158f * i_returnValue, 480, 0); Trans_HpMpLVManager[i_sizeType].localScale = new Vector3(0.25f, 1, 1); break;
            case 1:
            case 2: Trans_HpMpLVManager[i_posType].localPosition = new Vector3(258f * i_returnValue, 480, 0); Trans_HpMpLVManager[i_sizeType].localScale = new Vector3(0.39f, 1, 1); break;
            case 3:
            case 4:
            case 5: Trans_HpMpLVManager[i_posType].localPosition = new Vector3(358f * i_returnValue, 480, 0); Trans_HpMpLVManager[i_sizeType].localScale = new Vector3(0.52f, 1, 1); break;
        }

        // Maximum by level: HP 25, 50, 100, 175, 275, 375, 475 and 575 for levels 0 to 7, and 700
        // above that; MP is twice that except 110 at level 1. HP item 1 plus passive 2 gives level
        // 3, 175 HP at x -358.
        switch (i_lv)
        {
            case 0:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 25;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 50;
                }
                break;
            case 1:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 50;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 110;
                }

                break;
            case 2:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 100;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 200;
                }
                break;

            case 3:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 175;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 350;
                }
                break;
            case 4:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 275;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 550;
                }
                break;

            case 5:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 375;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 750;
                }
                break;

            case 6:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 475;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 950;
                }
                break;
            case 7:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 575;
                }
                else if (_type == UIUpdateType.MP)
                {
                    f_value = 1150;
                }
                break;
            default:
                if (_type == UIUpdateType.HP)
                {
                    f_value = 700;
                }
                else if(_type == UIUpdateType.MP)
                {
                    f_value = 1400;
                }
                break;

        }

        // The new maximum is stored, then added as a change so the clamp leaves the gauge full;
        // while is_play is false the maximum changes but no refill happens.
        f_energyMax[(int)_type] = f_value;
        Set_UIUpdateType(_type, f_energyMax[(int)_type]);
    }

    //독 면역
    public void ItemSkillOption_ResistPoison(float f_addValue)
    {
        // Summed fraction used to cut poison trap damage.
        f_ItemOption_PoisonResist += f_addValue;
    }

    public void ItemSkillOption_Battlemage(float f_addValue)
    {
        // Replaces the battle-mage fraction used by both mana cost methods.
        f_ItemOption_BattleMage = f_addValue;
    }

    public void SubMission_LockedRoom(int i_missionCount, Transform Trans_room)
    {
        // Starts a locked-room mission with the given kill count; a call while one is running is
        // ignored.
        if (is_playing_LockedRoom) return;

        CS_lockedRoom = Trans_room.GetComponent<Enemy_SpawnArea>();
        is_playing_LockedRoom = true;
        i_lockedRoomCount = i_missionCount;
    }

    public void SubMission_LockedRoom()
    {
        // Each kill counts down; at zero the mission ends and the room is unlocked by passing
        // false to Locked_Room.
        if (!is_playing_LockedRoom) return;

        i_lockedRoomCount--;

        if(i_lockedRoomCount <= 0)
        {
            i_lockedRoomCount = 0;
            is_playing_LockedRoom = false;
            CS_lockedRoom.Locked_Room(is_playing_LockedRoom);
        }
    }

    //골드 게이트 월
    public void Call_GateWayList(bool is_state)
    {
        // Closes the main windows first, which plays a click, then shows or hides the gateway
        // list's parent. The list is rebuilt from the last visited scene, and the joysticks are
        // set to the opposite of the list.
        UIWindow_Center(Root_Common.UIWindowType.Btn_Exit);
        CS_GateWay.transform.parent.gameObject.SetActive(is_state);
        CS_GateWay.Init_GateWayList(LastHaveSeen);
        Setting_Joystick(!is_state);

    }

    //캐릭터 상태
    public void CharStateWindowView(GameObject GObj_return)
    {
        // Picks the current base attack from element and selection, defaulting to fireball.
        SkillName _type = SkillName.FireBall;
        switch (CS_player.SelectCharSkill)
        {
            case UISkillType.Skill_Fire:
                {
                    switch (CS_player.CharUseAttackSkill)
                    {
                        case UISkillType.BaseSkill_1:
                            _type = SkillName.FireBall;
                            break;

                        case UISkillType.BaseSkill_2:
                            _type = SkillName.FireInferno;
                            break;

                    }
                }
                break;

            case UISkillType.Skill_Ice:
                {
                    switch (CS_player.CharUseAttackSkill)
                    {
                        case UISkillType.BaseSkill_1:
                            _type = SkillName.IceBall;
                            break;

                        case UISkillType.BaseSkill_2:
                            _type = SkillName.IceFrost;
                            break;

                    }
                }
                break;

            case UISkillType.Skill_Lighting:
                {
                    switch (CS_player.CharUseAttackSkill)
                    {
                        case UISkillType.BaseSkill_1:
                            _type = SkillName.Lightning;
                            break;

                        case UISkillType.BaseSkill_2:
                            _type = SkillName.LightningArrow;
                            break;

                    }
                }
        
                break;

        }
        
        // Sends class, level, experience and the current level's threshold, HP, MP, gold, jewels
        // and attack damage shown times ten (bonus included). It also sends both regen rates,
        // poison resist and the death total.
        GObj_return.GetComponent<Char_StatesView>().StateWindow_Setting
            (CS_player.SelectCharSkill, //캐릭터 레벨업 UI / 직업
            CharAbility_LV, CharEnergy_EXP, f_charLVExpMaxs[CharAbility_LV],// 현재 레벨 / 현재 레벨에서 경험치 / 현재 레벨 만렙 경험치
            CharEnergy_HP, CharEnergy_MP,//현재 체력 및 마나량
            CharAbility_Gold,CharAbillity_Jewel,//현재 골드 및 보석의 양
            Get_SkillLVDamage(_type) * 10,f_naturalHealing[0],f_naturalHealing[1], f_ItemOption_PoisonResist,
            DeathCount);
        
    }
    #endregion
}
