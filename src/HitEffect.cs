/*
 * Plays a pooled hit particle at a given spot and gives the object back to the spawn manager once
 * all its particles have died. Order places and rotates the object, then starts a coroutine that
 * checks the particle system each frame and calls Call_Rest when it is no longer alive.
 */
using UnityEngine;
using System.Collections;

public class HitEffect : Root_Common // 타격 이펙트
{
    public SpawnManager CS_spawnMater; // 스폰 매니저

    public bool is_play; // 재생 여부

    private Transform Trans_this;

	private void Awake ()
    {
        if (CS_spawnMater == null)
        {
            CS_spawnMater = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        Trans_this = transform;
	}

    private void Start()
    {
    }

    public void Order(Vector3 Vec3_startPos, float f_angle)
    {
        // The effect is raised one unit above the given position and only turned around the
        // vertical axis.
        Trans_this.position = Vec3_startPos + Vector3.up;
        Trans_this.eulerAngles = Vector3.up * f_angle;
        StartCoroutine(SkillLiveTime());
    }

    IEnumerator SkillLiveTime() // 재생 시간
    {
        is_play = true;

        ParticleSystem _ps = GetComponent<ParticleSystem>();

        while (is_play)
        {
            if (_ps.IsAlive(true) == false)
            {
                is_play = false;
                break;
            }
            yield return null;
        }

        Call_Rest();
    }

    private void Call_Rest()
    {
        // The object is parked at (500, 500, 500) before it goes back to the pool under Hit_Fire.
        Trans_this.position = Vector3.one * 500f;
        CS_spawnMater.RestItem(SpawnList.Hit_Fire, gameObject);
    }
}
