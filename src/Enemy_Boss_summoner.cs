/*
 * Runs a boss that summons eleven timed waves of enemies at preset spawn points while it takes
 * damage from player skills, then explodes and drops rewards once its health is gone. Start calls
 * Init, which caches the spawn points from the children of four parent transforms and sets up the
 * delay table, hit cooldown flags and shield fraction. Order must be called afterwards; it fetches
 * the managers by tag, fills health and launches the SpawnPlay coroutine. SpawnPlay steps through
 * the levels, each spawning a wave through SpawnCenter and Call_Sapwn and then waiting for a
 * timeout or for the summoned count to reach zero. Hits pass through Enemy_Hit's cooldowns and
 * SendDamageCenter's shield cut, and HPControl clears is_play at zero health, which ends the wave
 * loop and leads to Die_Action.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Boss_summoner : Root_Common 
{
    #region Value
    /// <summary>
    /// Difficulty class used for this boss's health, experience and gold lookups; Init replaces
    /// EClass_Null with EClass_Easy.
    /// </summary>
    public EnemyClass EClass_Type;
    /// <summary>
    /// Passed to the UI manager's max HP, experience and gold lookups, so it selects which stats
    /// this boss gets.
    /// </summary>
    public SpawnList SpawnType = SpawnList.Enemy_BossSummoner;
    /// <summary>
    /// Parent transforms whose direct children are the spawn points; Call_Sapwn's part index 0 to 3
    /// picks Part1 to Part4 in that order.
    /// </summary>
    public Transform Trans_spawnPart1, Trans_spawnPart2, Trans_spawnPart3, Trans_spawnPart4;
    /// <summary>
    /// Optional; when assigned, DieInit_ waits on it for the explosion, otherwise a LimitedExplode
    /// message is broadcast instead.
    /// </summary>
    public ExplosionLimit CS_explosion;

    /// <summary>
    /// Children of each part in hierarchy order, filled by Init; wave entries index into these
    /// arrays directly, so reordering or removing children changes which point each entry uses.
    /// </summary>
    Transform[] Trans_spawnPos_Part1;
    Transform[] Trans_spawnPos_Part2;
    Transform[] Trans_spawnPos_Part3;
    Transform[] Trans_spawnPos_Part4;
    
    SpawnManager CS_spawnManager;
    UIManager CS_uiManager;
    SoundManger CS_soundMaster;
    PlayerControl CS_player;
    /// <summary>
    /// Cached in Start before Init runs; used for damage popups, drop positions and the final move.
    /// </summary>
    Transform Trans_this;
    bool[] is_secDamage;            //-- 스킬 타격은 0.5초 마다 타격가능하다 체크 불밤, 프로즌
    bool is_hit;                    //<---Hit Animation
    Animator Anim_anim;

    /// <summary>
    /// Fraction removed from every incoming hit; Init sets 0.64, so 36 percent of the skill damage
    /// reaches HP.
    /// </summary>
    float f_shieldPercentBase;

    /// <summary>
    /// True from Order until health reaches zero; it gates damage, the wave loop, the per-level
    /// wait and the hit animation.
    /// </summary>
    bool is_play;
    int i_spawnCount;

    /// <summary>
    /// i_spawnLVMAX is the number of wave levels (11); i_spawnLV is the current level, which
    /// SpawnCenter switches on.
    /// </summary>
    int i_spawnLVMAX, i_spawnLV;
    /// <summary>
    /// Maximum wait in seconds after each level's wave is spawned, indexed by i_spawnLV.
    /// </summary>
    float[] f_spawnDelay;

    /// <summary>
    /// Set by Order from the UI manager; the HP bar ratio divides current HP by this.
    /// </summary>
    public int i_enemyHPMax;
    /// <summary>
    /// Kept as a float so shield-reduced fractional damage accumulates; it can drop below zero on
    /// the killing hit.
    /// </summary>
    float f_enemyHP;
    /// <summary>
    /// Number of summoned enemies counted as alive; each successful spawn adds one, and a level
    /// ends early when it reaches zero.
    /// </summary>
    public int i_curSpawnEnemyCount = 0;
    
    public int Summoner_SpawnCount
    {
        set
        {
            i_spawnCount = value;
        }
        get
        {
            return i_spawnCount;
        }
    }
    enum SpawnPos
    {
        Part1, Part2, Part3, Part4
    }
    #endregion

    
    #region Default
    /// <summary>
    /// Order starts SpawnPlay, which uses Anim_anim and the spawn arrays filled by Init, so Order
    /// must be called after this Start has run.
    /// </summary>
    void Start()
    {
        Trans_this = transform;
        Init();
    }
    private void Init()
    {
        // A Null class would otherwise be passed to the stat lookups, so it falls back to Easy
        // here.
        if (EClass_Type == EnemyClass.EClass_Null)
        {
            EClass_Type = EnemyClass.EClass_Easy;
        }

        Anim_anim = GetComponent<Animator>();

        // Each array is sized to its parent's child count; given the indices used in SpawnCenter,
        // Part1 and Part2 need at least 15 children, Part3 at least 16 and Part4 at least 10, or
        // Call_Sapwn throws an index error.
        Trans_spawnPos_Part1 = new Transform[Trans_spawnPart1.childCount];
        Trans_spawnPos_Part2 = new Transform[Trans_spawnPart2.childCount];
        Trans_spawnPos_Part3 = new Transform[Trans_spawnPart3.childCount];
        Trans_spawnPos_Part4 = new Transform[Trans_spawnPart4.childCount];

        for (int i = 0; i < Trans_spawnPos_Part1.Length; i++)
        {
            Trans_spawnPos_Part1[i] = Trans_spawnPart1.GetChild(i);
        }
        for (int i = 0; i < Trans_spawnPos_Part2.Length; i++)
        {
            Trans_spawnPos_Part2[i] = Trans_spawnPart2.GetChild(i);
        }
        for (int i = 0; i < Trans_spawnPos_Part3.Length; i++)
        {
            Trans_spawnPos_Part3[i] = Trans_spawnPart3.GetChild(i);
        }
        for (int i = 0; i < Trans_spawnPos_Part4.Length; i++)
        {
            Trans_spawnPos_Part4[i] = Trans_spawnPart4.GetChild(i);
        }

        // Eleven levels, 0 through 10, matching the cases in SpawnCenter; a level with no case
        // spawns nothing, and a lower value drops the later waves.
        i_spawnLVMAX = 11;
        f_spawnDelay = new float[i_spawnLVMAX];
        // Every level waits at most 30 seconds, so with the 3 second opening delay the whole
        // sequence lasts about 333 seconds when the summoned enemies are never all cleared.
        f_spawnDelay[0] = 30;
        f_spawnDelay[1] = 30;
        f_spawnDelay[2] = 30;
        f_spawnDelay[3] = 30;
        f_spawnDelay[4] = 30;
        f_spawnDelay[5] = 30;
        f_spawnDelay[6] = 30;
        f_spawnDelay[7] = 30;
        f_spawnDelay[8] = 30;
        f_spawnDelay[9] = 30;
        f_spawnDelay[10] = 30;

        // Slot 0 is the shared 0.5 second cooldown for FireInferno, IceFrost and Lightning; slot 1
        // is the 1 second cooldown for FireWall.
        is_secDamage = new bool[2];
        is_secDamage[0] = false;        //-- 불 번, 빙결
        is_secDamage[1] = false;        //-- 프로즌

        // With 0.64, a 100 damage hit becomes 100 - 64 = 36.
        f_shieldPercentBase = 0.64f;
    }
    #endregion

    #region 웨이브 시작
    /// <summary>
    /// Public entry point that starts the fight. Each manager is looked up by tag only on the first
    /// call and then reused, so the tagged objects must exist by then.
    /// </summary>
    public void Order()
    {
        if(CS_spawnManager == null)
        {
            CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }

        if (CS_soundMaster == null)
        {
            CS_soundMaster = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }
        if (CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }

        // Enemy_Hit ignores every hit until this flag is set.
        is_play = true;
        // Passes is_play, which is true here; HPControl later passes the health ratio on every hit
        // and false at death.
        CS_uiManager.BossHPBarCenter(is_play);

        i_spawnLV = 0;
        Summoner_SpawnCount = 0;
        // Chained assignment: the looked-up max HP goes into the int field and is then copied to
        // f_enemyHP, so health starts full each time Order runs.
        f_enemyHP = i_enemyHPMax = CS_uiManager.EnemyMaxHP(SpawnType, EClass_Type);
        StartCoroutine(SpawnPlay());
    }

    /// <summary>
    /// Drives the whole wave sequence and then holds until death: it turns on the summon animation,
    /// waits 3 seconds, then runs each level to completion in order through NextSpawnDelay.
    /// </summary>
    IEnumerator SpawnPlay()
    {
        if (Anim_anim.GetBool("is_summon") == false)
            Anim_anim.SetBool("is_summon", true);

        yield return new WaitForSeconds(3);

        for (int i = 0; i < i_spawnLVMAX; i++)
        {
            // Stops launching further levels once the boss has died mid-sequence; the wait below
            // then exits at once and Die_Action follows.
            if (is_play == false) break;

            // NextSpawnDelay clears is_summon at the end of each level, so it is set again before
            // the next one.
            if (Anim_anim.GetBool("is_summon") == false)
                Anim_anim.SetBool("is_summon", true);

            // SpawnCenter and NextSpawnDelay read this field rather than taking a parameter, so it
            // must be set before the nested coroutine starts.
            i_spawnLV = i;
            yield return StartCoroutine(NextSpawnDelay());
            yield return null;
        }

        while (is_play) yield return null;                          //--- 웨이브가 끝나도 쓰러질 때까지 남는다
        // Reached once is_play is false, whether the boss died during a level or after the last
        // one; only HPControl clears it, so this follows zero health.
        Die_Action();
    }
    /// <summary>
    /// Runs one level: it spawns the wave, then waits until the level's delay runs out, the
    /// summoned count reaches zero or the boss dies, whichever comes first.
    /// </summary>
    IEnumerator NextSpawnDelay()
    {
        yield return StartCoroutine(SpawnCenter());

        // Example: level 0 starts at 30; at 60 fps each pass subtracts about 0.0167, so the loop
        // runs about 1800 passes unless the wave is cleared sooner.
        float _f_time = f_spawnDelay[i_spawnLV];                      
        while (is_play)                                               
        {
            _f_time -= Time.deltaTime;
            yield return new WaitForSeconds(Time.deltaTime);

            if (_f_time <= 0 ) break;
            // Checked after at least one wait. If the count is already zero, for example because
            // no spawn succeeded and none remain from earlier levels, the level ends after one
            // pass.
            if (i_curSpawnEnemyCount == 0) break;
        }

        // Clears the summon animation between levels; SpawnPlay turns it back on before the next
        // level.
        if (Anim_anim.GetBool("is_summon") == true)
            Anim_anim.SetBool("is_summon", false);
    }
    #endregion


    #region 스킬,체력,데미지
    /// <summary>
    /// Collider hits and particle hits from objects tagged PlayerSkill both go to Enemy_Hit with
    /// the skill's transform.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("PlayerSkill"))
        {
            Enemy_Hit(other.transform);
        }
    }
    void OnParticleCollision(GameObject other)
    {
        if (other.CompareTag("PlayerSkill"))
        {
            Enemy_Hit(other.transform);
        }
    }

    /// <summary>
    /// Applies one skill hit. The hitting object must carry a Player_Skill component, whose
    /// CurSkillType picks a cooldown group; the damage amount comes from the UI manager for that
    /// skill and goes through SendDamageCenter.
    /// </summary>
    public void Enemy_Hit(Transform Trans_skill)
    {
        // is_play is false before Order and after death, so hits are ignored then; this also keeps
        // CS_uiManager from being used before Order fetches it.
        if (is_play == false) return;

        Player_Skill CS_playerSkill = Trans_skill.GetComponent<Player_Skill>();
        switch (CS_playerSkill.CurSkillType)
        {
            // These three share slot 0: the first contact deals damage and locks the slot for 0.5
            // seconds, so further contacts from any of them within that time deal nothing.
            case SkillName.FireInferno:             //--- 불번지기
            case SkillName.IceFrost:                //--- 얼음가시
            case SkillName.Lightning:               //--- 1차번개
                if (is_secDamage[0] == false)
                {
                    is_secDamage[0] = true;
                    SendDamageCenter(CS_uiManager.Get_SkillLVDamage(CS_playerSkill.CurSkillType), Trans_skill.eulerAngles.y);
                    if (is_secDamage[0] == true)
                        StartCoroutine(SecDamage_BaseSkill());
                }
                break;

            // Has its own slot with a 1 second lock, so several contacts within one second deal a
            // single hit.
            case SkillName.FireWall:                //--- 파이어월
                if (is_secDamage[1] == false)
                {
                    is_secDamage[1] = true;
                    SendDamageCenter(CS_uiManager.Get_SkillLVDamage(CS_playerSkill.CurSkillType), Trans_skill.eulerAngles.y);
                    StartCoroutine(SecDamage_Skill());
                }
                break;
            // These two skill types deal no damage to this boss.
            case SkillName.IceFreezing:             //--- 프로즌
                break;
            case SkillName.LightningConfuse:        //--- 라이트닝 컨퓨즈
                break;

            // Any other skill type deals damage on every contact, with no cooldown.
            default:
                {
                    //--- 그냥 데미지 처리
                    SendDamageCenter(CS_uiManager.Get_SkillLVDamage(CS_playerSkill.CurSkillType), Trans_skill.eulerAngles.y);
                }
                break;
        }        
    }

    /// <summary>
    /// Reopens slot 0 after half a second; it is started only right after the slot is locked, so
    /// one timer runs per lock.
    /// </summary>
    IEnumerator SecDamage_BaseSkill()
    {
        yield return new WaitForSeconds(0.5f);
        is_secDamage[0] = false;
    }
    IEnumerator SecDamage_Skill()
    {
        yield return new WaitForSeconds(1);
        is_secDamage[1] = false;
    }


    /// <summary>
    /// Cuts the damage by the shield fraction, shows the reduced number at the boss position and
    /// passes the same value to HPControl.
    /// </summary>
    void SendDamageCenter(float f_senddamage, float f_skillAngle)
    {
        f_senddamage -= f_senddamage * f_shieldPercentBase;                 //--- Shield Percent 실드 f_shieldPercentBase값 높을수록 실드감소량 상승.

        CS_uiManager.SkillDamageViewerPos(Trans_this.position, f_senddamage);

        HPControl(f_senddamage);
    }

    /// <summary>
    /// Subtracts the damage, updates the bar with the current-to-max ratio and then handles either
    /// death or the hit reaction; the hit sound plays in both cases.
    /// </summary>
    void HPControl(float f_damage)
    {
        f_enemyHP -= f_damage;
        // A float divided by an int gives a float ratio, e.g. 640 of 1000 HP gives 0.64; it can go
        // negative on the killing hit.
        CS_uiManager.BossHPBarCenter(f_enemyHP / i_enemyHPMax);

        // The is_play check makes this branch run only once; clearing is_play ends the waiting
        // loops in SpawnPlay and NextSpawnDelay and blocks further hits in Enemy_Hit.
        if (f_enemyHP <= 0 && is_play == true)
        {
            is_play = false;
            CS_uiManager.BossHPBarCenter(is_play);
            CS_player.Action_CamShake();
        }
        else
        {
            // is_hit keeps a second HitAnimation from starting while one runs; hits during that
            // time still deal damage but do not restart the animation.
            if (is_hit == false)
            {
                is_hit = true;
                StartCoroutine(HitAnimation());
            }
        }

        CS_soundMaster.SoundCenter(AudioStateType.Effect_E_Hit);
    }

    /// <summary>
    /// Keeps the animator's is_hit flag on for about 0.5 seconds, or less if the boss dies, then
    /// HitEndPoint clears both the field and the animator flag.
    /// </summary>
    IEnumerator HitAnimation()
    {
        Anim_anim.SetBool("is_hit", is_hit);
        float _f_time = 0;
        while (is_play)
        {
            _f_time += Time.deltaTime;                  //--- 이건 그냥 다시 Hit발생하기 전까지 is_hit체크 조정.
            if (_f_time > 0.5f) break;
            yield return null;
        }
        HitEndPoint();
    }
    void HitEndPoint()
    {
        is_hit = false;
        Anim_anim.SetBool("is_hit", is_hit);
    }

#endregion

    #region Explosion

    /// <summary>
    /// Grants experience and gold for this boss's type and class, places the gold near the boss
    /// through RandomPos, then drops the item boxes.
    /// </summary>
    void StartExplosion()
    {
        CS_uiManager.EnemyExp(SpawnType, EClass_Type);
        CS_spawnManager.Spawn_Gold(SpawnList.Gold, CS_uiManager.EnemyGold(SpawnType, EClass_Type), RandomPos());
        DropItemBox();
    }

    /// <summary>
    /// Waits for the explosion: when CS_explosion is set it yields on whatever LimitedExplode_Type
    /// returns for the player's selected skill; otherwise BroadcastMessage calls LimitedExplode on
    /// this object and its children.
    /// </summary>
    IEnumerator DieInit_()
    {
        if (CS_explosion != null)
        {
            yield return CS_explosion.LimitedExplode_Type(CS_player.SelectCharSkill);
        }
        else
        {
            BroadcastMessage("LimitedExplode");
        }
        yield return null;
    }

    void Die_Action()
    {
        StartCoroutine(Die_Action_Logic());
    }
    /// <summary>
    /// The order matters: the explosion finishes first, the rewards spawn at the boss's current
    /// position, and only then is the boss moved away, so the drops land where it died.
    /// </summary>
    IEnumerator Die_Action_Logic()
    {
        yield return StartCoroutine(DieInit_());
        StartExplosion();
        // Moves the object to (1000, 1000, 1000) instead of destroying or disabling it.
        Trans_this.position = Vector3.one * 1000;
        yield return null;
    }

    /// <summary>
    /// Adds x and z offsets from fRand(-2, 2) to the boss position and builds the result with XZ.
    /// </summary>
    Vector3 RandomPos()                             //=====>>> 스폰 근처 난수
    {
        float x = fRand(-2, 2);
        float z = fRand(-2, 2);
        Vector3 result = XZ(Trans_this.position.x + x, Trans_this.position.z + z);
        return result;
    }
    /// <summary>
    /// Drops two rare boxes, one at the boss position and one offset from it by X(-1).
    /// </summary>
    void DropItemBox()
    {
        CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Rare, Trans_this.position);
        CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Rare, Trans_this.position + X(-1));
    }

    #endregion

    #region SpawnCenter
    /// <summary>
    /// Adds a signed delta to the live summon count and clamps it at zero, so an extra decrement
    /// cannot make it negative; e.g. 1 + (-3) gives 0.
    /// </summary>
    public void SummonEnemyCount(int i_index)
    {
        i_curSpawnEnemyCount += i_index;
        if (i_curSpawnEnemyCount < 0)
        {
            i_curSpawnEnemyCount = 0;
        }
    }
    /// <summary>
    /// Spawns the whole wave for i_spawnLV within one frame. Each entry gives the type, class,
    /// stealth flag, spawn part (0 to 3), point index within that part and speed. A level outside 0
    /// to 10 spawns nothing.
    /// </summary>
    IEnumerator SpawnCenter()
    {
        switch (i_spawnLV)
        {
            // Level 0 is the only wave that uses part 3 (Part4), and it makes 13 spawn calls.
            case 0:
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 3, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 3, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 3, 8, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 3, 9, 2);

                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 0, 1, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 0, 2, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 0, 5, 2);

                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 12, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 1, 13, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 1, 7, 2);

                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 2, 5, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 2, 11, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Easy, false, 2, 10, 2);
                break;

            case 1:
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 0, 1, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 0, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 0, 5, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 0, 7, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 8, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 0, 10, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 0, 11, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Easy, false, 0, 14, 2);
                break;

            case 2:
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 1, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 1, 2, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 1, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 1, 5, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 1, 7, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 8, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 1, 11, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 12, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Easy, false, 1, 14, 2);
                break;

            case 3:
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 2, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 2, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 2, 5, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 7, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 2, 9, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 11, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 2, 13, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Easy, false, 2, 14, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Easy, false, 2, 15, 2);
                break;

            case 4:
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 0, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 0, 1, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 0, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 0, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 0, 5, 2);

                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 2, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 2, 5, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 6, 2);
                break;

            case 5:
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 1, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 1, 2, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 1, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 1, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 1, 5, 2);

                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 2, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Easy, false, 2, 5, 2);
                Call_Sapwn(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Easy, false, 2, 6, 2);
                break;

            case 6:
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Easy, false, 0, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 0, 1, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 0, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 4, 2);

                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 1, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 1, 2, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 1, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 4, 2);

                Call_Sapwn(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Easy, false, 2, 0, 2);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 3, 2);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 4, 2);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 5, 2);
                break;


            case 7:
                // From level 7 on, the speed argument is 3 or 4; levels 0 to 6 all pass 2.
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 0, 1, 4);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 0, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 0, 4, 4);

                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 1, 2, 4);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 1, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 1, 4, 4);

                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 2, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Easy, false, 2, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 4, 4);
                Call_Sapwn(SpawnList.Enemy_Skull, EnemyClass.EClass_Normal, false, 2, 5, 4);
                break;

            case 8:
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Easy, false, 0, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 0, 1, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 0, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 0, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 0, 5, 3);

                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 1, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 1, 2, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Easy, false, 1, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 1, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 1, 5, 3);

                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Easy, false, 2, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Normal, false, 2, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Easy, false, 2, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 5, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Easy, false, 2, 6, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 2, 7, 3);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 8, 3);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 9, 3);
                break;


            case 9:
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 0, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 0, 1, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 0, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 0, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 0, 5, 4);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 0, 6, 3);

                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 1, 0, 4);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 1, 2, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 1, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 1, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 1, 5, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 1, 7, 3);

                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 2, 0, 4);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 2, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 5, 4);
                Call_Sapwn(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Normal, false, 2, 6, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 2, 7, 4);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 8, 3);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 9, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 2, 10, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 2, 11, 3);
                break;


            // The largest wave: 8 spawns in part 0, 8 in part 1 and 14 in part 2, 30 calls in all.
            case 10:
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 0, 0, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 0, 1, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 0, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 0, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 0, 5, 4);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 0, 6, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 0, 7, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 0, 8, 3);

                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 1, 0, 4);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeA, EnemyClass.EClass_Normal, false, 1, 2, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Mage, EnemyClass.EClass_Normal, false, 1, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 1, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 1, 5, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 1, 7, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 1, 8, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Easy, false, 1, 9, 3);

                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 2, 0, 4);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 2, 3, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 4, 3);
                Call_Sapwn(SpawnList.Enemy_Mummy, EnemyClass.EClass_Normal, false, 2, 5, 4);
                Call_Sapwn(SpawnList.Enemy_Skull_Archar, EnemyClass.EClass_Normal, false, 2, 6, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 2, 7, 4);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 8, 3);
                Call_Sapwn(SpawnList.Enemy_Zombie_TypeB, EnemyClass.EClass_Normal, false, 2, 9, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 2, 10, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_MageStaff, EnemyClass.EClass_Normal, false, 2, 11, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Sword, EnemyClass.EClass_Normal, false, 2, 12, 3);
                Call_Sapwn(SpawnList.Enemy_Skull_Poison, EnemyClass.EClass_Normal, false, 2, 13, 3);
                Call_Sapwn(SpawnList.Enemy_Orc_TypeA, EnemyClass.EClass_Normal, false, 2, 14, 3);
                Call_Sapwn(SpawnList.Enemy_Orc_TypeB, EnemyClass.EClass_Normal, false, 2, 15, 3);
                break;
        }

        yield return null;
    }
    /// <summary>
    /// Finds the spawn point from the part index and point index, asks the spawn manager to spawn,
    /// and counts the enemy only when that call returns true.
    /// </summary>
    void Call_Sapwn(SpawnList _spawnType, EnemyClass _EClassType, bool is_stealth, int i_spawnPosPartIndex, int i_posIndex, int i_speed)
    {
        Vector3 v_pos = Vector3.zero;

        // A part index outside 0 to 3 leaves v_pos at Vector3.zero, so the enemy is requested at
        // the world origin.
        switch (i_spawnPosPartIndex)
        {
            case 0:
                v_pos = Trans_spawnPos_Part1[i_posIndex].position;
                break;
            case 1:
                v_pos = Trans_spawnPos_Part2[i_posIndex].position;
                break;
            case 2:
                v_pos = Trans_spawnPos_Part3[i_posIndex].position;
                break;
            case 3:
                v_pos = Trans_spawnPos_Part4[i_posIndex].position;
                break;
        }

        // A failed spawn leaves i_curSpawnEnemyCount unchanged, so a level can end early when
        // nothing was spawned.
        if (CS_spawnManager.Spawn_return_BOOL(_spawnType, _EClassType, is_stealth, v_pos, i_speed, false))
        {
            SummonEnemyCount(1);
        }
    }
    #endregion
}
