using UnityEngine;
using Xunit;
using Skill = Root_Common.SkillName;

/* the skill buttons and the skill tree, with its reset at the NPC */
public class SkillTests
{
    /// <summary>
    /// The cooldown cover's fill: 0 means the button is ready again, and the tests read it as the
    /// end of the cooldown.
    /// </summary>
    static float Cover(string button) { return Play.Get<UISprite>(button + "/CoolTime").fillAmount; }
    static bool Shown(string book) { return Play.Get<UISprite>(book + "/SkillUpgrade").enabled; }

    /* a fire wizard at level 3 who spent its two skill points on the first active skill (50 MP) and on mana (110 MP) */
    static void FireWallLearned()
    {
        Play.Start();
        Play.NewCharacter(0);
        // 1200 experience is what makes this character level 3 with the two points the header
        // speaks of.
        Play.UI.Set_CharExp_Accumulation(1200);
        // The skill window is closed last, before the tests click the skill buttons.
        Play.Do("click Btn_Skill", "click Skill_1/SkillUpgrade", "click Passive_manaup/SkillUpgrade", "click AllSet/Btn_Exit");
    }

    [Fact]
    public void ASkillButtonFiresItsEffectCostsManaAndCoolsDown()
    {
        FireWallLearned();
        float mp = Play.UI.CharEnergy_MP;
        Play.Do("click Skill_no1", "wait 1");
        Assert.NotNull(Play.Find("FireWall(Clone)"));
        // MP refills while the test waits (the second click below finds more MP, not less), so a
        // 50 MP cost shows up here as a drop of more than 45, not exactly 50.
        Assert.True(Play.UI.CharEnergy_MP < mp - 45);
        // The fill falls from 1 to 0 as the cooldown runs. 0.8–0.9 after one second means a
        // cooldown between 5 and 10 s, and 1 + 6.5 = 7.5 s must be enough to clear it.
        Assert.InRange(Cover("Skill_no1"), 0.8f, 0.9f);
        Play.Do("wait 6.5");
        Assert.Equal(0f, Cover("Skill_no1"));
        Assert.Empty(Engine.exceptions);
    }

    /* a locked button, a cooling one and one without the mana do nothing */
    [Fact]
    public void SkillButton_DoesNothingLockedCoolingOrWithoutMana()
    {
        FireWallLearned();
        Assert.Equal(110f, Play.UI.CharEnergy_MP);
        // Only Skill_1 was learned, so Skill_no2 is locked: no ring appears and no MP is spent.
        Play.Do("click Skill_no2", "wait 0.6");
        Assert.Null(Play.Find("FireRingOfFire(Clone)"));
        Assert.Equal(110f, Play.UI.CharEnergy_MP);
        Play.Do("click Skill_no1", "wait 0.6");
        float mp = Play.UI.CharEnergy_MP;
        // This click comes 0.6 s into the cooldown. Only one wall may exist, and MP may only have
        // risen from the refill.
        Play.Do("click Skill_no1", "wait 0.6");
        Assert.Equal(1, Play.Count("FireWall(Clone)"));
        Assert.True(Play.UI.CharEnergy_MP > mp);
        Play.Do("wait 6");
        Assert.Equal(0f, Cover("Skill_no1"));
        // 10 MP is below the wall's 50. The click must neither cast nor start the cooldown.
        Play.UI.CharEnergy_MP = 10;
        Play.Do("click Skill_no1", "wait 0.6");
        Assert.Null(Play.Find("FireWall(Clone)"));
        Assert.Equal(0f, Cover("Skill_no1"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void APointRaisesASkillAndTheNpcResetReturnsThePointsForFiveJewels()
    {
        Play.Start();
        Play.NewCharacter(0);
        // 400 experience gives exactly one point: the skill window shows 0 after it is spent.
        Play.UI.Set_CharExp_Accumulation(400);
        Play.Do("click Btn_Skill", "click BaseSkill_1/SkillUpgrade");
        Assert.Equal("2", Play.Text("BaseSkill_1/LV"));
        Assert.Equal("1", Play.Text("BaseSkill_2/LV"));
        Assert.Equal("0", Play.Text("SkillWindow/SkillPoint"));
        Assert.Equal(7f, Play.UI.Get_SkillLVDamage(Skill.FireBall));
        // key Z is pressed before every reset that succeeds; the refused reset below goes without
        // it.
        Play.Do("click AllSet/Btn_Exit", "key Z", "stick left 1 0", "wait 2", "stick left up");
        Play.Do("click Reset_SkillPoint", "click Reset_SkillPoint_Yes", "click Btn_Skill");
        Assert.Equal(1, Play.UI.CharSkillPoint);
        Assert.Equal("1", Play.Text("BaseSkill_1/LV"));
        Assert.Equal(4f, Play.UI.Get_SkillLVDamage(Skill.FireBall));
        // The save test reads 10 jewels after key Z; the reset takes 5 of them.
        Assert.Equal("5", Play.Text("HUD/Jewel"));
        Assert.Empty(Engine.exceptions);
    }

    /* the wall's damage follows its own level (Skill_1), not the ring's (Skill_2) */
    [Fact]
    public void FireWallDamage_FollowsItsOwnLevel()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.UI.Set_CharExp_Accumulation(4800);
        Play.Do("click Btn_Skill", "click Skill_1/SkillUpgrade", "click Skill_1/SkillUpgrade");
        // Skill_2 is at level 0, so the 25 can only come from Skill_1's two levels.
        Assert.Equal(0, Play.UI.Require_SkillUpgradeList(Root_Common.UISkillType.Skill_2));
        Assert.Equal(25f, Play.UI.Get_SkillLVDamage(Skill.FireWall));
    }

    /* levels that an item gives are not points: the reset returns only the learned ones, keeps the item's level on the
       base skill, and leaves rush (not learned) at no bonus */
    [Fact]
    public void SkillReset_ReturnsOnlyLearnedPointsAndKeepsItemLevels()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.UI.Set_CharExp_Accumulation(400);
        Play.Do("click Btn_Skill", "click BaseSkill_1/SkillUpgrade", "click AllSet/Btn_Exit");
        Play.UI.ItemOption_ActiveSkill(Root_Common.UISkillType.Skill_Fire, Skill.FireBall, 1);      /* as a +1 fireball ring does */
        Play.Do("key Z", "stick left 1 0", "wait 2", "stick left up", "click Reset_SkillPoint", "click Reset_SkillPoint_Yes", "click Btn_Skill");
        Assert.Equal(1, Play.UI.CharSkillPoint);
        // One level is left: the item's, on top of the base level of 1.
        Assert.Equal("2", Play.Text("BaseSkill_1/LV"));
        Assert.Equal(3.5f, Play.Player.f_moveSpeed);
        Play.UI.ItemOption_ActiveSkill(Root_Common.UISkillType.Skill_Fire, Skill.FireBall, -1);
        Assert.Equal("1", Play.Text("BaseSkill_1/LV"));
        Assert.Empty(Engine.exceptions);
    }

    /* the upgrade button shows only with a point, the skill's level and the skill before it */
    [Fact]
    public void SkillUpgrade_NeedsAPointTheLevelAndTheSkillBefore()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.Do("click Btn_Skill");
        Assert.False(Shown("BaseSkill_1"));
        Play.UI.CharSkillPoint = 1;
        // The button's visibility is only checked after a short wait.
        Play.Do("wait 0.1");
        Assert.True(Shown("BaseSkill_1"));
        Assert.False(Shown("Skill_1"));
        Assert.False(Shown("Passive_focus"));
        Commands.Execute("click Skill_1/SkillUpgrade");     /* hidden: the touch misses it */
        Assert.Equal(0, Play.UI.Require_SkillUpgradeList(Root_Common.UISkillType.Skill_1));
        // The level this brings opens Skill_1 and Passive_focus, but Skill_2 still waits on
        // Skill_1 being learned.
        Play.UI.Set_CharExp_Accumulation(400);
        Play.Do("wait 0.1");
        Assert.True(Shown("Skill_1"));
        Assert.True(Shown("Passive_focus"));
        Assert.False(Shown("Skill_2"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SkillReset_RefusedUnderFiveJewels()
    {
        Play.Start();
        Play.NewCharacter(0);
        Play.UI.Set_CharExp_Accumulation(400);
        Play.Do("click Btn_Skill", "click BaseSkill_1/SkillUpgrade", "click AllSet/Btn_Exit");
        // Without key Z the jewels stay under five, so the reset shows an error and changes
        // nothing.
        Play.Do("stick left 1 0", "wait 2", "stick left up", "click Reset_SkillPoint", "click Reset_SkillPoint_Yes");
        Assert.NotNull(Play.Find("Reset_SkillPoint_Error"));
        Play.Do("click Btn_Skill");
        Assert.Equal(0, Play.UI.CharSkillPoint);
        Assert.Equal("2", Play.Text("BaseSkill_1/LV"));
        Assert.Empty(Engine.exceptions);
    }
}
