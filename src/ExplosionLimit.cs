using UnityEngine;
using System.Collections;

public class ExplosionLimit : Root_Common
{
    public Coroutine LimitedExplode_Type(UISkillType _type) { return StartCoroutine(Explode()); }
    IEnumerator Explode() { yield return null; }
    void LimitedExplode() { }
}
