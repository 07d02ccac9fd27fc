/*
 * Shared base of the game scripts. It holds enums whose numeric values serve elsewhere as indices,
 * save codes and offsets, plus random helpers with inclusive integer bounds and short Vector3
 * builders. Several enums give one value two names, so their numbers, not their names, carry the
 * meaning.
 */
using UnityEngine;

/* 모든 게임 스크립트의 공통 부모 : 열거형과 랜덤, 벡터 도우미 */
public class Root_Common : MonoBehaviour
{
    /* 씬 종류 : 0 ~ 11 은 층 번호 순서 (GateWayItem, LastHaveSeen) */
    public enum SceneType
    {
        /// <summary>
        /// Enter scenes run 0..11 and their Finish scenes 12..23 in the same order, so a Finish
        /// value is its Enter value plus 12: Level_1_2 enter is 5 and its finish is 17. Boss
        /// entries are 24..26, Home_Town is 27, GoTitle 28, EventDungeon 29 and GateWay 30.
        /// </summary>
        Level_0_1_cave_Enter, Level_0_2_cave_Enter, Level_0_3_cave_Enter, Level_0_4_cave_Enter,
        Level_1_1_catacomb_Enter, Level_1_2_catacomb_Enter, Level_1_3_catacomb_Enter, Level_1_4_catacomb_Enter,
        Level_2_1_dungeon_Enter, Level_2_2_dungeon_Enter, Level_2_3_dungeon_Enter, Level_2_4_dungeon_Enter,
        Level_0_1_cave_Finish, Level_0_2_cave_Finish, Level_0_3_cave_Finish, Level_0_4_cave_Finish,
        Level_1_1_catacomb_Finish, Level_1_2_catacomb_Finish, Level_1_3_catacomb_Finish, Level_1_4_catacomb_Finish,
        Level_2_1_dungeon_Finish, Level_2_2_dungeon_Finish, Level_2_3_dungeon_Finish, Level_2_4_dungeon_Finish,
        Level_0_5_caveBoss_Enter, Level_1_5_catacombBoss_Enter, Level_2_5_dungeonBoss_Enter,
        Home_Town, GoTitle, EventDungeon, GateWay
    }

    public enum SpawnList
    {
        /// <summary>
        /// Hit_Fire takes 0, so enemy types start at 1.
        /// </summary>
        Hit_Fire,
        Enemy_Skull, Enemy_Skull_Archar, Enemy_Skull_Mage, Enemy_Skull_Sword, Enemy_Skull_MageStaff, Enemy_Skull_Poison, Enemy_Skull_Bomb, Enemy_Mummy,
        Enemy_Orc_TypeA, Enemy_Orc_TypeA_Mace, Enemy_Orc_TypeB, Enemy_Orc_TypeB_Axe, Enemy_Orc_Mage, Enemy_Orc_MageStaff,
        Enemy_Zombie_TypeA, Enemy_Zombie_TypeB, Enemy_Zombie_TypeC,
        Enemy_Trap_UpDown, Enemy_PoisonTrap,
        Enemy_BossKnight, Enemy_BossSummoner, Enemy_BossLast,
        Enemy_AttackType_Arrow, Enemy_AttackType_FireBall, Enemy_AttackType_Poison,
        EnemyBoss_DarkBall, EnemyBoss_DarkWall,
        Gold, DropItemBox, BossDropItemBox_Normal, BossDropItemBox_Rare, BossDropItemBox_Epic
    }

    /* 0 은 미지정 (트랩, 히트 이펙트) */
    public enum EnemyClass { EClass_Null, EClass_Easy, EClass_Normal, EClass_Hard }

    /* 0 ~ 13 은 스킬트리 슬롯 */
    public enum UISkillType
    {
        /// <summary>
        /// Basic is another name for BaseSkill_1, and Skill_7_Max is another name for
        /// Passive_healthup. Skill_14_Max bounds PlayerInfo's Skill_ key loops.
        /// Skill_Fire..Skill_Lightning (15..17) are reached by adding the saved SkillType (0..2) to
        /// Skill_Fire.
        /// </summary>
        BaseSkill_1 = 0, Basic = 0, BaseSkill_1_Sub = 1, BaseSkill_2 = 2, BaseSkill_2_Sub = 3,
        Skill_1 = 4, Skill_2 = 5, Skill_3 = 6,
        Passive_healthup = 7, Skill_7_Max = 7, Passive_manaup = 8, Passive_rush = 9, Passive_focus = 10,
        Passive_resist = 11, Passive_battlemage = 12, Passive_fastcast = 13,
        Skill_14_Max = 14,
        Skill_Fire = 15, Skill_Ice = 16, Skill_Lighting = 17
    }

    /* 0 은 빈칸 (Item_Gold 와 같음) */
    public enum ItemType { None = 0, Item_Gold = 0, Item_Potion_HP, Item_Potion_MP, Item_RING, Item_STAFF, Item_AMULET }

    /// <summary>
    /// Same names as ItemType's values 3..5, but numbered 0..2, so the values differ by 3.
    /// </summary>
    public enum ItemType_WearItem { Item_RING, Item_STAFF, Item_AMULET }

    /// <summary>
    /// Stored as the middle two digits of PlayerInfo's item code.
    /// </summary>
    public enum ItemGrade { Normal, Rare, Epic }

    /* 0 ~ 14 는 ADBuffManager.Str_buffName 순서 */
    public enum BuffList
    {
        /// <summary>
        /// Btn_Yes (15), Btn_No (16) and NULL (17) follow the fifteen buff entries.
        /// </summary>
        Gold25, Exp25, Life25, Mana25, Rush10,
        Gold100, Exp100, Life100, Mana100, Rush25,
        Jewel1, HPPotion3, MPPotion3, GetGold5000, SkillPoint1,
        Btn_Yes, Btn_No, NULL
    }

    public enum UIBtnType { Skill_no1, Skill_no2, Fever }

    /* 스킬 풀 번호 : UseWindow 는 실제 스킬 이름과 같은 풀 */
    public enum SkillName
    {
        /// <summary>
        /// Real skills run 0..14, with Error_Null at 15. Every UseWindow name shares its skill's
        /// value; for example, Ice_UseWindow2 = IceFreezing = 7.
        /// </summary>
        FireBall, FireInferno, FireWall, FireRingOfFire, FireMeteor,
        IceBall, IceFrost, IceFreezing, IceBlast, IceBlizzard,
        Lightning, LightningArrow, LightningConfuse, LightningNova, LightningThunderstorm,
        Error_Null,
        Fire_UseWindow2 = FireWall, Fire_UseWindow3 = FireRingOfFire, Fire_UseWindow4 = FireMeteor,
        Ice_UseWindow2 = IceFreezing, Ice_UseWindow3 = IceBlast, Ice_UseWindow4 = IceBlizzard,
        Lightning_UseWindow2 = LightningConfuse, Lightning_UseWindow3 = LightningNova, Lightning_UseWindow4 = LightningThunderstorm
    }

    public enum UIUpdateType { HP, MP }

    /* Char, Item, Skill 은 1 ~ 3 순환 */
    public enum UIWindowType
    {
        /// <summary>
        /// Btn_NULL takes 0, so the cycling Char, Item and Skill windows are 1..3.
        /// </summary>
        Btn_NULL, Btn_Char, Btn_Item, Btn_Skill, Btn_Store, AllSet,
        Btn_Exit, Btn_Left, Btn_Right, Btn_Portal, Btn_GateWayExit,
        Btn_Inventory_EQUIP, Btn_Inventory_DELETE, Btn_Store_Sell
    }

    public enum UIWindowOtherType
    {
        JewelShop, AD_Buff, AD_EventDungeon, Trade_GoldForExp,
        GoldForExp_Success, GoldForExp_Error, GoldForExp_Enough,
        Reset_SkillPoint, Reset_SkillPoint_Before, Reset_SkillPoint_Error, Reset_SkillPoint_Yes, Reset_SkillPoint_No,
        Exit, BuffExit
    }

    public enum UIPauseType { Btn_Pause, Btn_Resume, Btn_GoTitle, Btn_ReStart, Btn_Revival, State_Die }

    public enum TitleBtnName
    {
        /// <summary>
        /// TitleScene names the character window's buttons with ToString of these values, so
        /// renaming a value renames its object.
        /// </summary>
        GameStart, NewGame, Play, Delete, Delete_YES, Delete_NO,
        GenerateWindow_Prev, GenerateWindow_Next, Generate, GenerateWindow_Exit
    }

    public enum NPC_Menus { ads, SkillPointReset }

    public enum JewelShopMenu
    {
        BuyJewel_10, BuyJewel_30, BuyJewel_50, BuyGold_1000, BuyGold_5000, BuyGold_10000,
        BuySkillPoint_1, Buy_Bag, Btn_Buy
    }

    /* SoundManger.Audio_list 순서 */
    public enum AudioStateType
    {
        BGM_Town, BGM_Cave, BGM_Catacomb, BGM_Dungeon, BGM_Boss, BGM_Death, BGM_Ending,
        Effect_BtnClick, Effect_ShopAppear, Effect_GateWay, Effect_LockDoor, Effect_DropGold, Effect_DropItem, Effect_CharLVUp, Effect_P_Hit,
        Effect_P_S_FireBall, Effect_P_S_IceBall, Effect_P_S_LightningArrow,
        Effect_P_S_FireWall, Effect_P_S_IceFreezing, Effect_P_S_LightningConfuse,
        Effect_P_S_RingOfFire, Effect_P_S_IceBlast, Effect_P_S_LightningNova,
        Effect_P_S_Meteor, Effect_P_S_IceBlizzard, Effect_P_S_LightningThunderstorm,
        Effect_E_Hit, Effect_E_Attack, Effect_E_A_Arrrow, Effect_E_A_Fire, Effect_E_Trap, Effect_BossSword
    }

    /* PlayerInfo 저장 항목 */
    public enum SM_SaveList { SkillType, LV, Exp, Gold, SkillPoint, PotionHP, PotionMP, AddBag, ADViewCount, LastSceneIndex, DeathCount }

    /// <summary>
    /// Main, SelectWindow, StoryWindow and LoadingPage follow TitleScene's order for
    /// Title_menu.GObj_menu: main, select, story, page.
    /// </summary>
    public enum TitleWindowName { Main, SelectWindow, StoryWindow, LoadingPage }

    /// <summary>
    /// Same order as Skill_Fire, Skill_Ice and Skill_Lightning in UISkillType.
    /// </summary>
    public enum CustomizingCharIndex { Wizard_Fire, Wizard_Ice, Wizard_Lightning }

    public enum SkillTabState { Skill_Fire, Skill_Ice, Skill_Lightning, Passive_Fastcast }

    public enum SkillState { On, Off }

    /* mainWave LV1 ~ 10 */
    public enum EVENT_DUNGEON_WAVE_MAIN_LV
    {
        DUNGEON_WAVE_MAIN_LV_0, DUNGEON_WAVE_MAIN_LV_1, DUNGEON_WAVE_MAIN_LV_2, DUNGEON_WAVE_MAIN_LV_3, DUNGEON_WAVE_MAIN_LV_4,
        DUNGEON_WAVE_MAIN_LV_5, DUNGEON_WAVE_MAIN_LV_6, DUNGEON_WAVE_MAIN_LV_7, DUNGEON_WAVE_MAIN_LV_8, DUNGEON_WAVE_MAIN_LV_9
    }

    public enum EVENT_DUNGEON_WAVE_SUB_LV { SUB_WAVE_LV_0, SUB_WAVE_LV_1, SUB_WAVE_LV_2, SUB_WAVE_LV_3, SUB_WAVE_LV_4 }

    /* 0 ~ max 포함 */
    protected int iRand(int max)
    {
        // Integer Random.Range excludes its upper bound, so max + 1 makes it inclusive: iRand(3)
        // returns 0, 1, 2 or 3.
        return Random.Range(0, max + 1);
    }

    /* min ~ max 포함 */
    protected int iRand(int min, int max)
    {
        return Random.Range(min, max + 1);
    }

    protected float fRand(float min, float max)
    {
        // The float overload of Random.Range already includes max, so no + 1 is added.
        return Random.Range(min, max);
    }

    protected Vector3 X(float x)                       { return new Vector3(x, 0, 0); }
    protected Vector3 Y(float y)                       { return new Vector3(0, y, 0); }
    protected Vector3 XZ(float x, float z)             { return new Vector3(x, 0, z); }
    /// <summary>
    /// Keeps x and y of v and sets z to zero.
    /// </summary>
    protected Vector3 XY(Vector3 v)                    { return new Vector3(v.x, v.y, 0); }
    protected Vector3 XYZ(float x, float y, float z)   { return new Vector3(x, y, z); }
}
