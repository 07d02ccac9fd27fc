using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void ANewCharacterEntersTheTownWithItsClass()
    {
        Play.Start();
        Play.NewCharacter(1);
        Assert.Equal("Town", Engine.loadedScene);
        Assert.Equal(Root_Common.UISkillType.Skill_Ice, GameObject.FindWithTag("Player_").GetComponent<PlayerControl>().SelectCharSkill);
        Assert.Equal("1", Play.Text("HUD/LV"));
        Assert.Empty(Engine.exceptions);
    }
}
