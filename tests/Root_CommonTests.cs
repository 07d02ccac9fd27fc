using UnityEngine;
using Xunit;

public class Root_CommonTests
{
    /* GateWayItem loads (SceneType)(floor - 1); LastHaveSeen compares floors by value */
    [Fact]
    public void FloorNumbersMapToTheEnterScenesInOrder()
    {
        // Floor n loads SceneType n - 1: cave 1 is 0, catacomb 1 is 4, dungeon 4 is 11, and the
        // town sorts after every floor.
        Assert.Equal(Root_Common.SceneType.Level_0_1_cave_Enter, (Root_Common.SceneType)0);
        Assert.Equal(Root_Common.SceneType.Level_1_1_catacomb_Enter, (Root_Common.SceneType)4);
        Assert.Equal(Root_Common.SceneType.Level_2_4_dungeon_Enter, (Root_Common.SceneType)11);
        Assert.True(Root_Common.SceneType.Home_Town > Root_Common.SceneType.Level_2_4_dungeon_Enter);
    }

    /* the primary attack is found by Basic, selected as BaseSkill_1; pooled area skills return by their own name */
    [Fact]
    public void AliasesShareTheirSlots()
    {
        Assert.Equal(Root_Common.UISkillType.BaseSkill_1, Root_Common.UISkillType.Basic);
        Assert.Equal(0, (int)Root_Common.ItemType.Item_Gold);
        Assert.Equal(Root_Common.SkillName.FireWall, Root_Common.SkillName.Fire_UseWindow2);
        Assert.Equal(Root_Common.SkillName.LightningThunderstorm, Root_Common.SkillName.Lightning_UseWindow4);
        Assert.Equal(14, (int)Root_Common.UISkillType.Skill_14_Max);
    }

    /// <summary>
    /// Only a subclass can reach iRand.
    /// </summary>
    class Dice : Root_Common
    {
        public int Roll(int max) { return iRand(max); }
    }

    /* iRand includes its maximum: the event dungeon's ninth spawn area and the last item of each grade */
    [Fact]
    public void IRandReachesItsMaximum()
    {
        Engine.Reset();
        Dice d = new GameObject("dice").AddComponent<Dice>();
        bool max = false;
        // If the nine values 0 to 8 are equally likely, 200 rolls all miss 8 with chance
        // (8/9)^200, about 6e-11.
        for (int i = 0; i < 200 && !max; i++) max = d.Roll(8) == 8;
        Assert.True(max);
    }
}
