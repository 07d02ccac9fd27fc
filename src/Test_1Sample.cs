using UnityEngine;

/* 번개 이펙트 (메인 카메라) : 그릴 번개 줄기를 들고 있다, 한 줄기는 0.1초 보인다 */
public class Test_1Sample : Root_Common
{
    public int i_lightningLV;               // 번개 단계 0 ~ 2
    public float f_boltWidth = 0.05f;       // 단계별 굵기
    public Transform Trans_boltOwner;       // 마지막 줄기
    public Vector3 Vec3_boltStart, Vec3_boltEnd;
    public float f_boltLife;                // 남은 표시 시간

    public void LightningLVEffect(int i_level)
    {
        i_lightningLV = i_level;
        f_boltWidth = 0.05f * (i_level + 1);
        Debug.Log("Lightning LV " + i_level);
    }

    public void temp(Transform Trans_owner, Vector3 Vec3_start, Vector3 Vec3_end)
    {
        Trans_boltOwner = Trans_owner;
        Vec3_boltStart = Vec3_start;
        Vec3_boltEnd = Vec3_end;
        f_boltLife = 0.1f;
    }

    void LateUpdate()
    {
        if (f_boltLife > 0f)     f_boltLife -= Time.deltaTime;
    }
}
