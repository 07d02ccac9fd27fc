using UnityEngine;

public class UIBtn : Root_Common
{
    public float Set_CoolTime { get; set; }
    public bool Set_UsedSkill { get; set; }
    public void ChangeSkillType(string Str_spriteName) { }
}
