/*
 * Drives one pooled player skill object from launch to return. Order turns off the attack
 * collider, looks up any missing references, sets rotation and particle size, and then SkillCenter
 * picks a coroutine by skill type. The coroutine may fly the object forward, run until a timeout
 * or particle death, run for a fixed time, grow a ring, stay while the player's Check_RJS holds,
 * or sweep a lightning beam. Each coroutine, and some collisions, end in Call_Rest, which parks
 * the object and passes it to PlayerControl.Rest_Skill. The shared is_play flag lets OnDisable end
 * the loops that test it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player_Skill : Root_Common // 플레이어 스킬
{
    public SkillName Skill_Type; // 스킬 종류
    public SkillName CurSkillType { set { Skill_Type = value; } get { return Skill_Type; } }

    /// <summary>
    /// Forward speed in units per second used by Move; SkillCenter sets it to 8 for the projectile
    /// skills.
    /// </summary>
    public float f_speed; // 스킬 속도
    private Transform Trans_this;
    private bool is_play;

    private BoxCollider Collider_this;
    private ParticleSystem PSystem_this;
    public PlayerControl CS_player;
    public SpawnManager CS_spawnMaster;

    /// <summary>
    /// Far end of the lightning beam; SkillLiveTimeLightning moves it away from this object and
    /// pins it to raycast hits.
    /// </summary>
    public Transform Trans_lightningPoint;
    public Test_1Sample CS_camLightning;

    /// <summary>
    /// Seconds between rounds of calls in Lightning_Fire; i_temptest is the number of calls in each
    /// round.
    /// </summary>
    float f_testdelay = 0.1f;
    public int i_temptest = 1;

    private void Awake()
    {
        Trans_this = transform;
        is_play = false;
    }

	// Use this for initialization
	void Start ()
    {
        if (Collider_this == null)
        {
            Collider_this = GetComponent<BoxCollider>();
        }
        if (PSystem_this == null)
        {
            PSystem_this = GetComponent<ParticleSystem>();
        }
        if (CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }
        if (CS_spawnMaster == null)
        {
            CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
	}

    /// <summary>
    /// Clearing is_play makes the loops that test it exit at their next check; the stay and
    /// lightning loops test Check_RJS instead.
    /// </summary>
    private void OnDisable()
    {
        if (is_play)
        {
            is_play = false;
        }
    }

    /// <summary>
    /// Called once per launch. f_size replaces the particle start size unless it is 0, so passing 0
    /// keeps the size already set on the particle system.
    /// </summary>
    public void Order(float f_angle, float f_size)
    {
        if (Collider_this == null) // 공격충돌
        {
            Collider_this = GetComponent<BoxCollider>();
        }

        // The collider starts every launch disabled; the chosen coroutine turns it on, either at
        // once or after a delay.
        if (Collider_this != null)
        {
            Collider_this.enabled = false;
        }

        if (CS_player == null) // 플레이어
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }
        if (CS_spawnMaster == null) // 스폰 매니저
        {
            CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (PSystem_this == null) // 파티클 시스템
        {
            PSystem_this = GetComponent<ParticleSystem>();
        }

        // FireMeteor ignores f_angle and gets zero rotation; the other skills keep their x and z
        // angles and take f_angle as yaw.
        if (Skill_Type == SkillName.FireMeteor) // 운석 메테오만 위치가 다름
        {
            Trans_this.eulerAngles = Vector3.zero;
        }
        else // 나머지
        {
            Trans_this.eulerAngles = new Vector3(Trans_this.eulerAngles.x, f_angle, Trans_this.eulerAngles.z);
        }
        is_play = true;
        if (f_size != 0f)
        {
            PSystem_this.startSize = f_size;
        }

        SkillCenter(Skill_Type);
    }

    /// <summary>
    /// A skill type with no case here starts no coroutine, so no timed return is scheduled for it.
    /// </summary>
    private void SkillCenter(SkillName _type)
    {
        switch (_type)
        {
            case (SkillName.FireBall): // FireBall, IceBall, LigningArrow
            case (SkillName.IceBall):
            case (SkillName.LightningArrow):
                // At 8 units per second over Move's 5-second limit, a projectile travels about 40
                // units if nothing returns it first.
                f_speed = 8f;
                StartCoroutine(Move());
                break;

            case (SkillName.FireWall): // FireWall, IceFreezing,IceBlast, LighningConfuse, LightningNova
            case (SkillName.IceFreezing):
            case (SkillName.IceBlast):
            case (SkillName.LightningConfuse):
            case (SkillName.LightningNova):
                StartCoroutine(SkillLiveTime());
                break;

            case (SkillName.FireRingOfFire):
                StartCoroutine(Skill_RingofFire());
                break;

            case (SkillName.FireMeteor): // FireMeteor, IceBlizzard
            case (SkillName.IceBlizzard):
                StartCoroutine(SkillLiveTime(5f));
                break;

            case (SkillName.LightningThunderstorm): // LightningThunderstorm
                StartCoroutine(SkillLiveTime(5.5f));
                break;

            case (SkillName.FireInferno): // FireInferno, IceFrost
            case (SkillName.IceFrost):
                StartCoroutine(SkillUseStay());
                break;

            case (SkillName.Lightning): // Lighning
                StartCoroutine(SkillLiveTimeLightning(8f));
                break;
        }        
    }

    /// <summary>
    /// The object moves forward every frame until is_play clears or 5 seconds pass. The time check
    /// comes after the yield, so the last step is still applied. A collision can return it earlier
    /// through Hit_EnemyEvent.
    /// </summary>
    IEnumerator Move()
    {
        if (Collider_this != null)
        {
            Collider_this.enabled = true;
        }

        float _f_time = 5f;

        while (is_play)
        {
            _f_time -= Time.deltaTime;
            Trans_this.Translate(Vector3.forward * f_speed * Time.deltaTime);
            yield return null;

            if (_f_time <= 0f)
            {
                break;
            }
        }
        Call_Rest();
    }

    /// <summary>
    /// The skill ends at whichever comes first: 5 seconds pass, the particle system and its
    /// children stop being alive, or is_play clears.
    /// </summary>
    IEnumerator SkillLiveTime()
    {
        if (Collider_this != null) // 공격 충돌체 있을시
        {
            Collider_this.enabled = true;
        }

        ParticleSystem _ps = GetComponent<ParticleSystem>();
        float _f_time = 5f;

        while (is_play)
        {
            _f_time -= Time.deltaTime;
            if (_f_time <= 0f)
            {
                break;
            }

            if (_ps.IsAlive(true) == false)
            {
                break;
            }
            yield return null;
        }

        Call_Rest();
    }

    /// <summary>
    /// The skill runs for f_limitTime seconds but keeps the collider off for the first second,
    /// because _f_time marks the remaining time one second in. With 5, the collider turns on once
    /// the remaining time drops to 4 or below, and the object is returned when it reaches 0.
    /// </summary>
    IEnumerator SkillLiveTime(float f_limitTime)
    {
        float _f_time = f_limitTime - 1f;
        while (is_play)
        {
            f_limitTime -= Time.deltaTime;
            if (f_limitTime <= 0f)
            {
                break;
            }
            yield return null;

            if(Collider_this != null && f_limitTime <= _f_time && Collider_this.enabled == false) // 1초 경과후 충돌체 활성화
            {
                Collider_this.enabled = true;
            }
        }
        Call_Rest();
    }

    /// <summary>
    /// The skill holds for as long as Check_RJS stays true, then waits one more frame before the
    /// object is returned.
    /// </summary>
    IEnumerator SkillUseStay()
    {
        if (Collider_this != null) // 공격 충돌체 있을시
        {
            Collider_this.enabled = true;
        }

        // 마우스 때면 종료
        while (CS_player.Check_RJS)
        {
            yield return null;
        }

        yield return null;
        Call_Rest();
    }

    /// <summary>
    /// Here f_speed is the parameter, which SkillCenter passes as 8, not the field. While Check_RJS
    /// holds, the beam end moves along its own forward axis until it is more than 8 units away. A
    /// ray up to 8 units long is then cast from the beam end back toward this object.
    /// </summary>
    IEnumerator SkillLiveTimeLightning(float f_speed)
    {
        if (Collider_this != null) // 공격 충돌체 있을시
        {
            Collider_this.enabled = true;
        }

        Trans_lightningPoint.position = Trans_this.position;
        float _f_attackDistance = 8f;

        if(CS_camLightning == null)
        {
            CS_camLightning = Camera.main.GetComponent<Test_1Sample>();
        }

        // The calls that use the two beam ends run in their own coroutine and also stop once
        // Check_RJS turns false.
        StartCoroutine(Lightning_Fire());

        while (CS_player.Check_RJS) // 본 번개는 멀어질 수록 가만히 있어도 몬스터 몰이를 할 수 있다.
        {
            if (Vector3.Distance(Trans_this.position, Trans_lightningPoint.position) <= _f_attackDistance)
            {
                Trans_lightningPoint.Translate(Vector3.forward * f_speed * Time.deltaTime);
            }

            RaycastHit hit;
            if (Physics.Raycast(Trans_lightningPoint.position, Trans_this.position - Trans_lightningPoint.position, out hit, _f_attackDistance))
            {
                switch (hit.transform.tag) // 플레이어, 플레이어 스킬 discard
                {
                    case ("Player_"):
                    case ("PlayerSkill"):
                        // When the ray hits the player or another player skill, pinning and damage
                        // are skipped for this frame.
                        goto Break_point;
                }

                // Pinning the beam end to the hit point stops it at the first thing the ray meets.
                // While the ray keeps hitting the same enemy, Enemy_Hit is called on it every
                // frame.
                Trans_lightningPoint.position = hit.point; // 레이 종료점 고정

                if (hit.transform.CompareTag("Enemy"))
                {
                    // The hit goes to the first component found, in order: the regular enemy type,
                    // then the three boss types. Each receives this skill's transform.
                    Enemy_NavMeshMove _temp_1 = hit.transform.GetComponent<Enemy_NavMeshMove>();
                    if (_temp_1 != null)
                    {
                        _temp_1.Enemy_Hit(Trans_this);
                    }
                    else
                    {
                        Enemy_Boss_knight _temp_boss1 = hit.transform.GetComponent<Enemy_Boss_knight>();
                        if (_temp_boss1 != null)
                        {
                            _temp_boss1.Enemy_Hit(Trans_this);
                        }
                        else
                        {
                            Enemy_Boss_summoner _temp_boss2 = hit.transform.GetComponent<Enemy_Boss_summoner>();
                            if (_temp_boss2 != null)
                            {
                                _temp_boss2.Enemy_Hit(Trans_this);
                            }
                            else
                            {
                                Enemy_Boss_Last _temp_boss3 = hit.transform.GetComponent<Enemy_Boss_Last>();
                                if (_temp_boss3 != null)
                                {
                                    _temp_boss3.Enemy_Hit(Trans_this);
                                }
                            }
                        }
                    }
                }
            }
            Break_point:
            yield return null;
        }

        // The beam end is pulled back onto this object before the object is returned.
        Trans_lightningPoint.position = Trans_this.position;

        yield return null;
        Call_Rest();
    }

    /// <summary>
    /// Every f_testdelay seconds, temp is called i_temptest times on the camera's Test_1Sample with
    /// this transform and both beam ends.
    /// </summary>
    IEnumerator Lightning_Fire()
    {
        int i = 0;
        while (CS_player.Check_RJS)
        {
            i = 0;
            while (i < i_temptest)
            {
                CS_camLightning.temp(transform, Trans_this.position, Trans_lightningPoint.position);
                i++;
            }
            yield return new WaitForSeconds(f_testdelay);
        }
    }


    /// <summary>
    /// The ring starts at a tenth of full size and grows linearly over about one second; at 0.5
    /// seconds the scale is 0.55. While it grows, each pass waits two frames. It ends when the
    /// particles die or is_play clears.
    /// </summary>
    IEnumerator Skill_RingofFire()
    {
        if (Collider_this != null) // 공격 충돌체 있을시
        {
            Collider_this.enabled = true;
        }

        ParticleSystem _ps = GetComponent<ParticleSystem>();

        Trans_this.localScale = Vector3.one * 0.1f;
        float _f_time = 0f;

        while (is_play)
        {
            if (_ps.IsAlive(true) == false)
            {
                break;
            }
            yield return null;

            if (_f_time <= 1f)
            {
                _f_time += Time.deltaTime;
                Trans_this.localScale = Vector3.one * Mathf.Lerp(0.1f, 1f, _f_time);
                yield return null;
            }
        }

        Call_Rest();
    }

    /// <summary>
    /// Enemy contacts and Untagged contacts go to Hit_EnemyEvent; the other listed tags cause
    /// nothing.
    /// </summary>
    private void OnParticleCollision(GameObject other)
    {
        if (other.CompareTag("Enemy"))
        {
            Hit_EnemyEvent(false);
        }
        else if (other.CompareTag("EnemyAttack"))
        {

        }
        else if (other.CompareTag("PlayerSkill"))
        {

        }
        else if (other.CompareTag("SpawnArea"))
        {
        }
        else if (other.CompareTag("DropItemBox"))
        {

        }
        else if (other.CompareTag("Untagged")) // 바닥
        {
            Hit_EnemyEvent(true);
        }
    }

    /// <summary>
    /// Trigger contacts from the box collider are routed the same way as particle collisions.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy"))
        {
            Hit_EnemyEvent(false);
        }
        else if (other.CompareTag("EnemyAttack"))
        {

        }
        else if (other.CompareTag("PlayerSkill"))
        {

        }
        else if (other.CompareTag("SpawnArea"))
        {
        }
        else if (other.CompareTag("DropItemBox"))
        {

        }
        else if (other.CompareTag("Untagged")) // 바닥
        {
            Hit_EnemyEvent(true);
        }
    }

    /// <summary>
    /// FireBall and LightningArrow are returned on any contact routed here, floor included. IceBall
    /// is returned only in the floor case (true) and passes through enemies. Other skills ignore
    /// contact and end through their coroutines.
    /// </summary>
    private void Hit_EnemyEvent(bool is_iceHit)
    {
        switch(Skill_Type)
        {
            case SkillName.FireBall:
            case SkillName.LightningArrow:
                Call_Rest();
                break;
            case (SkillName.IceBall):
                if (is_iceHit)
                {
                    Call_Rest();
                }
                break;
        }
    }

    /// <summary>
    /// Parks the object at (500, 500, 500) and gives it back to the player together with its skill
    /// type.
    /// </summary>
    public void Call_Rest() // 스킬 초기화
    {
        Trans_this.position = Vector3.one * 500f;
        CS_player.Rest_Skill(Trans_this.gameObject, Skill_Type);
    }
}
