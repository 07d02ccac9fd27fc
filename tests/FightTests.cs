using UnityEngine;
using Xunit;
using Scn = Root_Common.SceneType;
using Kind = Root_Common.SpawnList;

/* moving, attacking, enemies, traps, bosses, loot and the camera, played with sticks, keys and walking */
public class FightTests
{
    /// <summary>
    /// Looked up by tag on every use, so it finds the spawner of whichever scene is loaded.
    /// </summary>
    static SpawnManager Spawner { get { return GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>(); } }

    [Fact]
    public void SticksMoveTurnAndFireTheBaseSkill()
    {
        Play.Start();
        Play.NewCharacter(0);
        float x = Play.Player.transform.position.x, mp = Play.UI.CharEnergy_MP;
        // The stick's second value points along +x, as in WalkTo; one second of it must move the
        // player more than 1 unit.
        Play.Do("stick left 0 1", "wait 1", "stick left up");
        Assert.True(Play.Player.transform.position.x > x + 1);
        Play.Do("stick right 0 -1", "wait 0.6");
        // A right stick pointing at -x turns the player to a yaw of 270 and fires; 0.6 s is enough
        // for two fireballs.
        Assert.Equal(270f, Play.Player.transform.eulerAngles.y, 1);
        Assert.Equal(2, Play.Count("FireBall(Clone)"));
        Assert.True(Play.UI.CharEnergy_MP < mp);
        /* the lightning ray's drain follows BaseSkill_1's level, the arrow's BaseSkill_2's */
        float ray = Play.UI.RequestMP_F(Root_Common.SkillName.Lightning), arrow = Play.UI.RequestMP_F(Root_Common.SkillName.LightningArrow);
        // Two points spent only on BaseSkill_2, so only the arrow's drain may change and the ray's
        // must stay equal.
        Play.UI.CharSkillPoint = 2;
        Play.Do("click Btn_Skill", "click BaseSkill_2/SkillUpgrade", "click BaseSkill_2/SkillUpgrade", "click AllSet/Btn_Exit");
        Assert.Equal(ray, Play.UI.RequestMP_F(Root_Common.SkillName.Lightning));
        Assert.True(Play.UI.RequestMP_F(Root_Common.SkillName.LightningArrow) > arrow);
        Assert.Empty(Engine.exceptions);
    }

    /* the held stick fires again only after the cooldown, and not at all without the mana */
    [Fact]
    public void BaseSkill_WaitsForItsCooldownAndNeedsMana()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.Do("stick right 0 -1", "wait 0.6");
        Assert.Equal(2, Play.Count("FireBall(Clone)"));
        // The held stick's next volley comes between 1.4 s and 1.8 s after the press: the count is
        // still 2 at 1.4 s and 4 at 1.8 s.
        Play.Do("wait 0.8");
        Assert.Equal(2, Play.Count("FireBall(Clone)"));
        Play.Do("wait 0.4");
        Assert.Equal(4, Play.Count("FireBall(Clone)"));
        // With 1 MP, 1.5 s of held stick adds no volley.
        Play.UI.CharEnergy_MP = 1;
        Play.Do("wait 1.5", "stick right up");
        Assert.Equal(4, Play.Count("FireBall(Clone)"));
        Assert.Empty(Engine.exceptions);
    }

    /* the locked room of cave 1: it shuts on entering, its enemies come, chase, hit and are hit, and it opens when they are dead */
    [Fact]
    public void EnemiesOfTheLockedRoomFightDieAndOpenIt()
    {
        Play.Floor(0, Scn.Level_0_1_cave_Enter);
        // Stopping 3.5 short of the room shuts its door and brings its six skulls.
        Play.WalkTo(Play.At("LockedRoom") - new Vector3(3.5f, 0, 0));
        Assert.NotNull(Play.Find("LockedRoom/Door"));
        Assert.Equal(6, Play.Count("Enemy_Skull(Clone)"));
        Play.Do("stick right 0 1");
        Assert.True(Play.Until(() => Play.Find("Hit_Fire(Clone)") != null, 2));
        // Each of the player's hits shows a label of 4.
        Assert.Contains("DamageLabel(Clone) \"4\"", Play.Out.ToString());
        Assert.True(Play.UI.CharEnergy_HP < 25);
        Assert.NotNull(Play.Find("LockedRoom/Door"));
        // The door must open while the stick is still held, within 5 s.
        Assert.True(Play.Until(() => Play.Find("LockedRoom/Door") == null, 5));
        Play.Do("stick right up");
        Assert.Null(Play.Find("LockedRoom/Door"));
        Assert.Equal(3, Play.Count("Enemy_Skull(Clone)"));
        Assert.Equal(66, Play.UI.CharEnergy_EXP);
        // Gold arrives at the label only after the kills, so it is checked 4 s later.
        Play.Do("wait 4");
        Assert.Equal(12, Play.UI.CharAbility_Gold);
        /* a poison skull (cave 2's) has its table's HP, takes several hits and pays its table's exp and gold */
        Spawner.Spawn(Kind.Enemy_Skull_Poison, Root_Common.EnemyClass.EClass_Easy, false, Play.Player.transform.position + new Vector3(4, 0, 0), 0, false);
        // Three skulls are still active, so the new poison skull, a copy of the same prefab, is
        // the fourth: #4.
        Enemy_NavMeshMove poison = Play.Get<Enemy_NavMeshMove>("Enemy_Skull(Clone)#4");
        Assert.Equal(Kind.Enemy_Skull_Poison, poison.SpawnType);
        Assert.Equal(22, poison.i_enemyHPMax);
        Play.Do("stick right 0 1");
        Assert.True(Play.Until(() => !poison.gameObject.activeSelf, 8));
        Play.Do("stick right up", "wait 4");
        // A poison skull pays 55 exp and 25 gold on top of the earlier 66 and 12.
        Assert.Equal(66 + 55, Play.UI.CharEnergy_EXP);
        Assert.Equal(12 + 25, Play.UI.CharAbility_Gold);
        // Damage labels are all gone 4 s after the last hit.
        Assert.Null(Play.Find("DamageLabel(Clone)"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheSpikeTrapHurtsWhoWalksOntoIt()
    {
        Play.Floor(0, Scn.Level_0_1_cave_Enter);
        Play.UI.CharSkillPoint = 1;
        Play.Do("click Btn_Skill", "click Passive_healthup/SkillUpgrade", "click AllSet/Btn_Exit");
        Vector3 trap = Play.At("Trap_UpDown");
        // The route goes round so the trap is stepped on only at the last walk; HP is still the
        // full 50 beside it.
        Play.WalkTo(new Vector3(13, 0, 4));
        Play.WalkTo(new Vector3(trap.x, 0, 4));
        Assert.Equal(50, Play.UI.CharEnergy_HP);
        Play.WalkTo(trap);
        Assert.InRange(Play.UI.CharEnergy_HP, 17, 18);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheKnightsBarFollowsHisHpAndHisDeathDropsBossBoxes()
    {
        // 100 extra damage; walking onto BossRoom starts the fight with the bar full.
        Play.BossFloor(Scn.Level_0_5_caveBoss_Enter, 100, "BossRoom");
        Assert.Equal(1f, Play.Get<UISlider>("BossHPBar").value);
        Play.Do("stick right 0 1", "wait 2");
        Assert.InRange(Play.Get<UISlider>("BossHPBar").value, 0.01f, 0.99f);
        Assert.True(Play.Until(() => Play.Find("BossHPBar") == null, 5));
        // The 2 s let the dead knight leave before its object and its boxes are checked.
        Play.Do("wait 2", "stick right up");
        Assert.Null(Play.Find("Enemy_BossKnight(Clone)"));
        Assert.Equal(2, Play.Count("BossDropItemBox_Normal(Clone)"));
        Assert.Empty(Engine.exceptions);
    }

    /* cave 1's item box and, past the locked room, its chest */
    [Fact]
    public void TheItemBoxGivesAnItemAndTheChestsGoldReachesTheLabel()
    {
        Play.Floor(0, Scn.Level_0_1_cave_Enter);
        Play.Do("key X");
        ItemEffect items = Play.Player.GetComponent<ItemEffect>();
        int n = items.InventoryItemCount();
        Play.WalkTo(Play.At("ItemBox_Big"));
        /* the item falls within 2 of the box: walk onto it when it fell beside the player */
        Assert.True(Play.Until(() => Play.Find("DropItemBox(Clone)") != null || items.InventoryItemCount() == n + 1, 2));
        if (Play.Find("DropItemBox(Clone)") != null) Play.WalkTo(Play.At("DropItemBox(Clone)"));
        Assert.True(Play.Until(() => items.InventoryItemCount() == n + 1, 2));
        Play.Do("click Btn_Item");
        // A sprite name is the kind, the grade letter (N, R or E) and a number.
        Assert.Matches("^(ring|staff|amul)_[NRE]_[0-9]+$", Play.Get<UISprite>("InventoryList/Grid/Slot(Clone)").spriteName);
        Play.Do("click AllSet/Btn_Exit");
        Play.WalkTo(Play.At("ItemBox_Chest"));
        // The label shows "+..." first while the gold is still 0; the gold lands within 4 s and
        // the label goes back to " ".
        Assert.True(Play.Until(() => Play.Text("HUD/GoldGet").StartsWith("+"), 3));
        Assert.Equal(0, Play.UI.CharAbility_Gold);
        Assert.True(Play.Until(() => Play.UI.CharAbility_Gold > 0, 4));
        Assert.InRange(Play.UI.CharAbility_Gold, 40, 100);
        Assert.Equal(" ", Play.Text("HUD/GoldGet"));
        Assert.Empty(Engine.exceptions);
    }

    /* nine items fill the bag: the box's item stays on the ground */
    [Fact]
    public void ItemBox_AFullBagLeavesItsItemOnTheGround()
    {
        Play.Floor(0, Scn.Level_0_1_cave_Enter);
        Play.Do("key X");
        ItemEffect items = Play.Player.GetComponent<ItemEffect>();
        // Nine rings given directly, before the box is opened.
        for (int i = 0; i < 9; i++)
            items.GetInventory_Item(Root_Common.ItemType.Item_RING, Root_Common.ItemGrade.Normal, items.GetItemIndex(Root_Common.ItemType.Item_RING, Root_Common.ItemGrade.Normal));
        Play.WalkTo(Play.At("ItemBox_Big"));
        Assert.True(Play.Until(() => Play.Find("DropItemBox(Clone)") != null, 2));
        Play.WalkTo(Play.At("DropItemBox(Clone)"));
        Play.Do("wait 0.5");
        // Half a second on the drop does not pick it up.
        Assert.NotNull(Play.Find("DropItemBox(Clone)"));
        Assert.Equal(8, items.InventoryItemCount());
        Assert.Empty(Engine.exceptions);
    }

    /* cave 2's poison trap: each second's poison, 10 HP, is 5 % less once the resist passive is learned */
    [Fact]
    public void PoisonTrap_TheResistPassiveLowersEachTick()
    {
        Play.Floor(0, Scn.Level_0_2_cave_Enter);
        // 4800 exp gives the points for two healthup levels and a later resist level.
        Play.UI.Set_CharExp_Accumulation(4800);
        Play.Do("click Btn_Skill", "click Passive_healthup/SkillUpgrade", "click Passive_healthup/SkillUpgrade", "click AllSet/Btn_Exit");
        Vector3 trap = Play.At("SpawnArea/Enemy_PoisonTrap");
        Play.WalkTo(trap);
        Play.WalkTo(trap - new Vector3(20, 0, 0));
        /* the HP a poison tick takes, seen frame by frame */
        System.Func<float> Tick = () =>
        {
            // 60 frames of 0.02 s cover 1.2 s, more than one tick; a drop of over 5 HP in one
            // frame is a tick, and 0 means none came.
            for (int i = 0; i < 60; i++)
            {
                float hp = Play.UI.CharEnergy_HP;
                Play.Do("wait 0.02");
                if (Play.UI.CharEnergy_HP < hp - 5) return hp - Play.UI.CharEnergy_HP;
            }
            return 0;
        };
        // The first call only lines up with the ticks; after 0.9 s the next tick falls inside the
        // second call.
        Tick();
        Play.Do("wait 0.9");
        Assert.Equal(10f, Tick(), 1);
        // The 0.84 s wait keeps the next tick inside the following 1.2 s window.
        Play.Do("click Btn_Skill", "click Passive_resist/SkillUpgrade", "click AllSet/Btn_Exit", "wait 0.84");
        Assert.Equal(9.5f, Tick(), 1);
        Assert.Empty(Engine.exceptions);
    }

    /* the summoner calls its first wave of summons, and its death drops two rare boxes */
    [Fact]
    public void Summoner_CallsItsSummonsAndDropsRareBoxes()
    {
        // 300 extra damage; walking onto BossTrigger starts the fight.
        Play.BossFloor(Scn.Level_1_5_catacombBoss_Enter, 300, "BossTrigger");
        Assert.Equal(1f, Play.Get<UISlider>("BossHPBar").value);
        Assert.Null(Play.Find("Enemy_Skull(Clone)"));
        Play.Do("stick right 0 1");
        // The first wave comes within 4 s of the first attack.
        Assert.True(Play.Until(() => Play.Find("Enemy_Skull(Clone)") != null, 4));
        Assert.True(Play.Until(() => Play.Count("BossDropItemBox_Rare(Clone)") == 2, 10));
        Assert.Null(Play.Find("BossHPBar"));
        Assert.Empty(Engine.exceptions);
    }

    /* outlived, the waves end and the summoner stays, bar and all, until it is killed */
    [Fact]
    public void Summoner_OutlivedWavesLeaveItStandingUntilKilled()
    {
        Play.BossFloor(Scn.Level_1_5_catacombBoss_Enter, 300, "BossTrigger");
        /* each wave's summons die as they come (as when their HP runs out), so the next wave comes at once */
        for (int i = 0; i < 100; i++)
        {
            // Runs over every active mover, summons and boss alike, ten times a second for 10 s.
            foreach (GameObject g in Engine.AllObjects)
                if (g.activeInHierarchy && g.GetComponent<Enemy_NavMeshMove>() != null) g.GetComponent<Enemy_NavMeshMove>().is_search = false;
            Play.Do("wait 0.1");
        }
        // Once the waves are outlived no skull is left, nothing drops and the bar is still full.
        Assert.Null(Play.Find("Enemy_Skull(Clone)"));
        Assert.Equal(0, Play.Count("BossDropItemBox_Rare(Clone)"));
        Assert.Equal(1f, Play.Get<UISlider>("BossHPBar").value);
        Play.Do("stick right 0 1");
        Assert.True(Play.Until(() => Play.Count("BossDropItemBox_Rare(Clone)") == 2, 10));
        Assert.Null(Play.Find("BossHPBar"));
        Assert.Empty(Engine.exceptions);
    }

    /* an archer in its flee state heads for the point as far beyond it as the player is on this side */
    [Fact]
    public void FleeingArcher_RunsAwayFromThePlayer()
    {
        Play.Floor(0, Scn.Level_0_1_cave_Enter);
        Play.Do("key X");
        Spawner.Spawn(Kind.Enemy_Skull_Archar, Root_Common.EnemyClass.EClass_Easy, false, Play.Player.transform.position + new Vector3(4, 0, 0), 0, false);
        Enemy_NavMeshMove archer = Play.Get<Enemy_NavMeshMove>("Enemy_Skull(Clone)");
        archer.is_Flee = true;
        Play.Do("wait 3");
        // Example: player at x 0 and archer at x 4 give a destination at x 8; only x and z are
        // compared.
        Vector3 away = archer.transform.position * 2 - Play.Player.transform.position;
        Assert.Equal(away.x, archer.GetComponent<NavMeshAgent>().destination.x, 1);
        Assert.Equal(away.z, archer.GetComponent<NavMeshAgent>().destination.z, 1);
        Assert.Empty(Engine.exceptions);
    }

    /* the ice wall (an ice wizard's first skill) halves a chasing skull's speed for eight seconds */
    [Fact]
    public void IceFreezing_SlowsAChasingSkullForEightSeconds()
    {
        // Class 1 is the ice wizard; 400 exp gives the one skill point Skill_1 needs.
        Play.Floor(1, Scn.Level_0_1_cave_Enter);
        Play.Do("key X");
        Play.UI.Set_CharExp_Accumulation(400);
        Play.Do("click Btn_Skill", "click Skill_1/SkillUpgrade", "click AllSet/Btn_Exit", "click Skill_no1", "wait 0.6");
        // The skull spawns on the wall itself, so it is slowed from its first frame.
        Spawner.Spawn(Kind.Enemy_Skull, Root_Common.EnemyClass.EClass_Easy, false, Play.At("IceFreezing(Clone)"), 0, false);
        NavMeshAgent agent = Play.Get<NavMeshAgent>("Enemy_Skull(Clone)");
        System.Func<float> Fastest = () =>
        {
            float f = 0;
            // The fastest speed over 50 frames (1 s), so a short dip does not hide the normal
            // speed.
            for (int i = 0; i < 50; i++) { Play.Do("wait 0.02"); f = System.Math.Max(f, agent.speed); }
            return f;
        };
        Assert.Equal(0.5f, Fastest());
        // After 1 s plus 7 s the slow has ended and the speed is back at 1.
        Play.Do("wait 7");
        Assert.Equal(1f, Fastest());
        Assert.Empty(Engine.exceptions);
    }

    /* a small box rolls its kind like the big one; this one holds only potions, and a potion is kept */
    [Fact]
    public void FixedBox_ASmallBoxRollsItsKindAndGivesAPotion()
    {
        Play.Floor(0, Scn.Level_0_1_cave_Enter);
        // Built inactive and switched on only after its fields are set, so its Awake and OnEnable
        // already see them.
        GameObject g = Build.Obj("ItemBox_Small", null, null, false);
        g.transform.position = Play.Player.transform.position + new Vector3(3, 0, 0);
        Build.Box(g, Vector3.one);
        g.AddComponent<Animator>();
        FixItemBox box = g.AddComponent<FixItemBox>();
        box._type = FixItemBox.ItemBoxType.ItemBox_Small_1;
        box.is_check_itemPercent_Fix = true;
        // A 100 % potion chance: exactly one potion, HP or MP, and no gold.
        box.i_itemPercent_Potion = 100;
        g.SetActive(true);
        Play.WalkTo(g.transform.position);
        Play.Do("wait 1.5");
        Assert.Equal(1, Play.UI.PotionCenter(Root_Common.UIUpdateType.HP) + Play.UI.PotionCenter(Root_Common.UIUpdateType.MP));
        Assert.Null(Play.Find("Gold(Clone)"));
        Assert.Empty(Engine.exceptions);
    }

    /* the last boss's hall: its sub-enemies come in waves behind a door that opens, then the boss comes and drops an epic box */
    [Fact]
    public void LastBoss_SubEnemiesComeFirstThenItDropsAnEpicBox()
    {
        Play.BossFloor(Scn.Level_2_5_dungeonBoss_Enter, 3000, "SubEnemy");
        Assert.NotNull(Play.Find("SubEnemy/Door"));
        // One orc is there before the door opens and two once it has.
        Assert.Equal(1, Play.Count("Enemy_Orc(Clone)"));
        Assert.True(Play.Until(() => Play.Find("SubEnemy/Door") == null, 2));
        Assert.Equal(2, Play.Count("Enemy_Orc(Clone)"));
        // The boss bar appears only at BossTrigger, after the sub-enemies.
        Assert.Null(Play.Find("BossHPBar"));
        Play.WalkTo(Play.At("BossTrigger"));
        Assert.Equal(1f, Play.Get<UISlider>("BossHPBar").value);
        Play.Do("stick right 0 1");
        Assert.True(Play.Until(() => Play.Find("BossDropItemBox_Epic(Clone)") != null, 10));
        Assert.Empty(Engine.exceptions);
    }

    /* a lightning wizard with its base skill at level 5 kills the knight: the camera stays on the player and shakes at his death */
    [Fact]
    public void TheCameraFollowsShakesAndDrawsLightningAtItsLevel()
    {
        // Class 2 is lightning; four upgrades take BaseSkill_1 from level 1 to 5.
        Play.Floor(2, Scn.Level_0_5_caveBoss_Enter);
        Play.UI.Set_CharExp_Accumulation(4800);
        Play.Do("click Btn_Skill");
        for (int i = 0; i < 4; i++) Play.Do("click BaseSkill_1/SkillUpgrade");
        Play.Do("click AllSet/Btn_Exit", "key X");
        // 1000 extra damage so the knight dies within the 8 s.
        Play.UI.ItemOption_AddDamage(1000);
        Play.WalkTo(Play.At("BossRoom"));
        Transform cam = GameObject.FindWithTag("PlayerCam").transform;
        // Before the fight the camera sits exactly on the player.
        Assert.Equal(Play.Player.transform.position, cam.position);
        Test_1Sample bolt = Camera.main.GetComponent<Test_1Sample>();
        Play.Do("stick right 0 1", "wait 1");
        Assert.Equal(1, bolt.i_lightningLV);
        Assert.NotEqual(bolt.Vec3_boltStart, bolt.Vec3_boltEnd);
        // The shake moves the camera off the player, and within 1 s it is back on him.
        Assert.True(Play.Until(() => cam.position != Play.Player.transform.position, 8));
        Assert.True(Play.Until(() => cam.position == Play.Player.transform.position, 1));
        Assert.Empty(Engine.exceptions);
    }
}
