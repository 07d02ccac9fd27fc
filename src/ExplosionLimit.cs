using UnityEngine;
using System.Collections;

/* 죽은 적의 몸체 폭발 : 몸(SkinnedMeshRenderer)을 감추고 속성별로 터진다, 풀로 돌아가면 몸을 되살린다 */
public class ExplosionLimit : Root_Common
{
    public float f_explodeTime = 0.5f;      // 폭발 시간

    SkinnedMeshRenderer Renderer_body;

    void Awake()
    {
        Renderer_body = GetComponent<SkinnedMeshRenderer>();
    }

    public Coroutine LimitedExplode_Type(UISkillType _type)
    {
        return StartCoroutine(Explode());
    }

    /* CS_explosion 이 없을 때 BroadcastMessage 로 온다 */
    void LimitedExplode()
    {
        StartCoroutine(Explode());
    }

    IEnumerator Explode()
    {
        Renderer_body.enabled = false;
        yield return new WaitForSeconds(f_explodeTime);
    }

    /* 풀로 돌아갈 때 (비활성) 다음 사용을 위해 복구 */
    void OnDisable()
    {
        if (Renderer_body != null)     Renderer_body.enabled = true;
    }
}
