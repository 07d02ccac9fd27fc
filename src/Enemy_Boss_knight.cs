/*
 * Drives one boss enemy from spawn to death. Order resets its state and starts TestSKill, which
 * chases the player on the NavMeshAgent, and inside 2.7 units runs AttackLogic. AttackLogic rolls
 * a weighted attack, swaps a skill that is still cooling down for a base attack, sets the matching
 * animator bool and waits for that bool to clear. Player skills reach the boss through the trigger
 * and particle callbacks and Enemy_Hit. Their damage is cut by the shield, taken off HP, and
 * reported to UIManager. When HP reaches zero, is_play turns false, the chase loop exits and
 * Die_Action pays out rewards and hands the object back to SpawnManager.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Enemy_Boss_knight : Root_Common
{
    /// <summary>
    /// Indexes the weight table and drives the decision switches, so its order is the order in
    /// which AttackType walks the weights. It differs from KnightBossSkillType, and the two must
    /// not be used in place of each other.
    /// </summary>
    private enum KnightBossType_Attack
    {
        BaseAttack = 0,
        LinkAttack_0,
        Skill_Buff,
        SkillEarthQuake,
        Skill_Shield,
        Skill_WhirlWind,
        Skill_FireBreath
    }
    /// <summary>
    /// Indexes Str_aniName only. It has three link steps where KnightBossType_Attack has one, and
    /// its skill order is different.
    /// </summary>
    private enum KnightBossSkillType
    {
        BaseAttack = 0,
        LinkAttack_0,
        LinkAttack_1,
        LinkAttack_2,
        Skill_WhirlWind,
        Skill_FireBreath,
        SkillEarthQuake,
        Skill_Shield,
        Skill_Buff
    }
    //======================================================//
    public Root_Common.SpawnList SpawnType;
    public Root_Common.EnemyClass EClass_Type;
    public ExplosionLimit CS_explosion;
    private UIManager CS_uiManager;
    private SoundManger CS_soundMaster;
    private PlayerControl CS_player;
    private SpawnManager CS_spawnManager;
    private Transform Trans_player;
    private NavMeshAgent Syst_navMesh;
    private BoxCollider Collider_this;
    private Transform Trans_this;
    private Animator Anim_anim;
    /// <summary>
    /// Public, but Order overwrites it with the value from UIManager.EnemyMaxHP. It is the divisor
    /// for the HP bar ratio.
    /// </summary>
    public int i_enemyHPMax;
    private float f_enemyHP;
    /// <summary>
    /// Last remaining path distance read from the agent. It stays frozen while is_confuse is set,
    /// so range checks keep using the old value.
    /// </summary>
    private float f_dis;
    private float f_attackDistance;
    private float f_whirlwindSpeed;
    //=============================================//
    private bool is_FALSE;
    private bool is_play;
    /// <summary>
    /// Set by SecDamage_Skill_Confuse. While true, TestSKill stops updating the destination, and
    /// the agent is not resumed after an attack.
    /// </summary>
    private bool is_confuse;
    private bool is_attack; //공격
    /// <summary>
    /// Animator bool parameter names, indexed by KnightBossSkillType.
    /// </summary>
    private string[] Str_aniName;
    //===============================================//
    private int[] i_percent_AttackType;
    private int i_percentTotal;
    /// <summary>
    /// Hit gates. Index 0 covers FireInferno, IceFrost and Lightning. Index 1 is shared by
    /// FireWall, IceFreezing and LightningConfuse, so while one of those is pending the other two
    /// are ignored.
    /// </summary>
    private bool[] is_secDamage = new bool[2];
    private bool is_hit;
    //============================================//
    //스킬 쿨타임
    private float f_delay_WhirlWind;
    private float f_delay_FireBreath;
    private float f_delay_EarthQuake;
    private float f_delay_Shield;
    private float f_delay_Buff;
    //스킬 사용중
    private bool is_WhirlWind;
    private bool is_FireBreath;
    private bool is_EarthQuake;
    private bool is_Shield;
    private bool is_Buff;
    //쉴드효과
    private float f_shieldPercent;
    /// <summary>
    /// Applied to every damaged hit. During the shield skill f_shieldAddPercent is added on top, so
    /// 100 damage becomes 87 without the shield and 54 with it.
    /// </summary>
    private float f_shieldPercentBase = .13f;
    private float f_shieldAddPercent = .33f;
    //버프
    private float f_moveSpeed;
    private float f_moveSpeedBuff = 1.5f;

    //=========================================================//
    public GameObject GObj_skillBreath;
    public GameObject GObj_skillEarthQuake;
    public GameObject GObj_shieldEffect;
    public GameObject Gobj_buffEffect;
    public AudioSource Audio_WhirlWind;
    //=============================================//


    //+++++++++++++++++++++++++++++++++++++++++++++//
    void Awake()
    {
        // Cached components and tagged scene objects must be in place before Order runs, since
        // Order uses them directly.
        Trans_this = transform;
        if (CS_uiManager == null)
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        if (CS_soundMaster == null)
            CS_soundMaster = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        if (CS_player == null)
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        if (CS_spawnManager == null)
            CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        if (Audio_WhirlWind == null)
            Audio_WhirlWind = GetComponent<AudioSource>();
        // Trans_player is private and not serialized, so it is null at Awake and this block always
        // runs once.
        if (Trans_player == null)
        {
            Trans_player = GameObject.FindWithTag("Player_").transform;
            Collider_this = GetComponent<BoxCollider>();
            Syst_navMesh = GetComponent<NavMeshAgent>();
            Anim_anim = GetComponent<Animator>();
        }

        //==================================================//
        //애니메이션 파라미터 이름
        Str_aniName = new string[9];
        // The animator controller must define bool parameters with exactly these names.
        Str_aniName[(int)KnightBossSkillType.BaseAttack] = "is_baseAttack";
        Str_aniName[(int)KnightBossSkillType.LinkAttack_0] = "is_SL_1_0";
        Str_aniName[(int)KnightBossSkillType.LinkAttack_1] = "is_SL_1_1";
        Str_aniName[(int)KnightBossSkillType.LinkAttack_2] = "is_SL_1_2";
        Str_aniName[(int)KnightBossSkillType.Skill_WhirlWind] = "is_WhirlWind";
        Str_aniName[(int)KnightBossSkillType.Skill_FireBreath] = "is_fireBreath";
        Str_aniName[(int)KnightBossSkillType.SkillEarthQuake] = "is_earthQuake";
        Str_aniName[(int)KnightBossSkillType.Skill_Shield] = "is_shield";
        Str_aniName[(int)KnightBossSkillType.Skill_Buff] = "is_buff";

        //==================================================//
        //공격 확률
        i_percent_AttackType = new int[7];
        // The weights sum to 149. In array order they are 60, 44, 11 (Buff), 10 (EarthQuake), 20
        // (Shield), 3 (WhirlWind) and 1 (FireBreath).
        i_percent_AttackType[(int)KnightBossType_Attack.BaseAttack] = 60;
        i_percent_AttackType[(int)KnightBossType_Attack.LinkAttack_0] = 44;
        i_percent_AttackType[(int)KnightBossType_Attack.Skill_WhirlWind] = 3;
        i_percent_AttackType[(int)KnightBossType_Attack.Skill_FireBreath] = 1;
        i_percent_AttackType[(int)KnightBossType_Attack.SkillEarthQuake] = 10;
        i_percent_AttackType[(int)KnightBossType_Attack.Skill_Shield] = 20;
        i_percent_AttackType[(int)KnightBossType_Attack.Skill_Buff] = 11;

        // Sum the weights so AttackType can roll against the total. This only adds, so it relies
        // on Awake running once.
        for (int i = 0; i < i_percent_AttackType.Length; i++)
        {
            i_percentTotal += i_percent_AttackType[i];
        }
        
        // Attack range compared against the agent's remaining distance, and the WhirlWind chase
        // speed in units per second.
        f_attackDistance = 2.7f;
        f_whirlwindSpeed = 1.3f;
        //==================================================//
        //적 스킬 쿨타임
        f_delay_WhirlWind = 7f;
        f_delay_FireBreath = 15f;
        f_delay_EarthQuake = 7f;
        f_delay_Shield = 10;
        f_delay_Buff = 10;

        //보스 스킬 데미지 체크
        is_secDamage[0] = false;
        is_secDamage[1] = false;
    }
    /// <summary>
    /// Reactivates the boss at a start position with a given chase speed. It resets the
    /// skill-active flags, effects, hit gates and HP, then starts the main loop.
    /// </summary>
    public void Order(Root_Common.SpawnList _spawnType, Root_Common.EnemyClass _EClassType, Vector3 Vec3_startPos, float f_moveAddSpeed, bool is_lockedRoom)
    {
        if (Audio_WhirlWind == null)
            Audio_WhirlWind = GetComponent<AudioSource>();
        Audio_WhirlWind.enabled = false;
        // The agent is off while the transform is moved, so it attaches at the new start position
        // when turned back on.
        Syst_navMesh.enabled = false;
        SpawnType = _spawnType;
        EClass_Type = _EClassType;
        f_moveSpeed = f_moveAddSpeed;
        is_play = true;
        is_attack = false;
        Trans_this.position = Vec3_startPos;
        Collider_this.enabled = true;
        Syst_navMesh.enabled = true;
        is_secDamage[0] = false;
        is_secDamage[1] = false;
        is_hit = false;

        //=============================================//
        //온오프
        is_FireBreath = false;
        is_EarthQuake = false;
        is_Shield = false;
        is_Buff = false;
        GObj_skillBreath.SetActive(is_FireBreath);
        GObj_skillEarthQuake.SetActive(is_EarthQuake);
        GObj_shieldEffect.SetActive(is_Shield);
        Gobj_buffEffect.SetActive(is_Buff);
        //=============================================//
        //체력 계산
        f_enemyHP = i_enemyHPMax = CS_uiManager.EnemyMaxHP(SpawnType, EClass_Type);
        Set_MoveSpeed(f_moveSpeed);
        CS_uiManager.BossHPBarCenter(is_play);
        // TestSKill is the life loop. Once it exits, it triggers the death sequence.
        StartCoroutine(TestSKill());
    }
    /// <summary>
    /// Keeps the boss HP bar over the boss while is_play is true, then hides it.
    /// </summary>
    private IEnumerator BossHPCenter()
    {
        CS_uiManager.BossHPBarCenter(true);
        while (is_play)
        {
            CS_uiManager.BossHPBarCenter(Trans_this.position);
            yield return new WaitForSeconds(Time.deltaTime);
        }
        CS_uiManager.BossHPBarCenter(false);
    }
    /// <summary>
    /// Main loop. Each frame it retargets the player unless confused, and if not already attacking
    /// and the path distance is between 0.1 and 2.7, it stops, faces the player and waits out one
    /// whole attack.
    /// </summary>
    private IEnumerator TestSKill()
    {
        if (!Syst_navMesh.enabled) Syst_navMesh.enabled = true;
        Syst_navMesh.destination = Trans_player.position;
        //==============================================//
        while (is_play)
        {
            if (!is_confuse)
            {
                Syst_navMesh.destination = Trans_player.position;
                f_dis = Syst_navMesh.remainingDistance;
            }
            // is_attack is set before the nested attack coroutine and cleared after it, so only
            // one attack runs at a time.
            if (!is_attack && f_dis > .1f && f_dis < f_attackDistance)
            {
                is_attack = true;
                Syst_navMesh.Stop();
                Trans_this.LookAt(Trans_player.position);
                yield return StartCoroutine(AttackLogic());
                // After a confusion ends during an attack, the agent is resumed here. If confusion
                // outlasts the attack, SecDamage_Skill_Confuse resumes it instead.
                if (!is_confuse) Syst_navMesh.Resume();
                is_attack = false;
            }
            yield return null;
        }
        // Reached only after is_play turns false, which HPControl does at zero HP.
        Die_Action();
    }

    //=============================================//

    private int AttackType()
    {
        // Weighted pick. The roll is reduced by each weight in array order, and the first index
        // where it drops to zero or below wins. For a roll of 70: 70-60=10, then 10-44 is below
        // zero, so index 1 (LinkAttack_0) is chosen.
        int i_rand = iRand(i_percentTotal);
        for (int i = 0; i < i_percent_AttackType.Length; i++)
        {
            i_rand -= i_percent_AttackType[i];
            if (i_rand <= 0)
            {
                return i;
            }
        }
        // Fallback when the roll is larger than every cumulative weight.
        return (int)KnightBossType_Attack.Skill_Buff;
    }
    /// <summary>
    /// Returns BaseAttack in place of any skill whose active flag is still set. For example,
    /// rolling Shield while is_Shield is true yields a base attack.
    /// </summary>
    private int AttackType_CoolTimeCheck(int i_index)
    {
        if(i_index != (int)KnightBossType_Attack.BaseAttack && i_index != (int)KnightBossType_Attack.LinkAttack_0)
        {
            switch(i_index)
            {
                case (int)KnightBossType_Attack.Skill_WhirlWind:
                    if(is_WhirlWind) i_index = (int)KnightBossType_Attack.BaseAttack;
                    break;
                case (int)KnightBossType_Attack.Skill_FireBreath:
                    if (is_FireBreath) i_index = (int)KnightBossType_Attack.BaseAttack;
                    break;
                case (int)KnightBossType_Attack.SkillEarthQuake:
                    if (is_EarthQuake) i_index = (int)KnightBossType_Attack.BaseAttack;
                    break;
                case (int)KnightBossType_Attack.Skill_Shield:
                    if (is_Shield) i_index = (int)KnightBossType_Attack.BaseAttack;
                    break;
                case (int)KnightBossType_Attack.Skill_Buff:
                    if (is_Buff) i_index = (int)KnightBossType_Attack.BaseAttack;
                    break;
            }
        }
        return i_index;
    }

    /// <summary>
    /// Marks the chosen skill active, turns on its effect object, starts any timed effect, and
    /// finally sets its animator bool. The bool starts at the base attack name, so BaseAttack needs
    /// no assignment.
    /// </summary>
    private void Select_Skill(int i_type)
    {
        string name_ = Str_aniName[(int)KnightBossSkillType.BaseAttack];
        switch (i_type)
        {
            //평타
            case (int)KnightBossType_Attack.BaseAttack:
                break;
            //평타 연계
            case (int)KnightBossType_Attack.LinkAttack_0:
                name_ = Str_aniName[(int)KnightBossSkillType.LinkAttack_0];
                break;
            //토네이도
            case (int)KnightBossType_Attack.Skill_WhirlWind:
                name_ = Str_aniName[(int)KnightBossSkillType.Skill_WhirlWind];
                is_WhirlWind = true;
                break;
            //화염
            case (int)KnightBossType_Attack.Skill_FireBreath:
                name_ = Str_aniName[(int)KnightBossSkillType.Skill_FireBreath];
                is_FireBreath = true;
                GObj_skillBreath.SetActive(is_FireBreath);
                break;
            //지진
            case (int)KnightBossType_Attack.SkillEarthQuake:
                name_ = Str_aniName[(int)KnightBossSkillType.SkillEarthQuake];
                is_EarthQuake = true;
                GObj_skillEarthQuake.SetActive(is_EarthQuake);
                // The earthquake's player-side effect fires at selection time, before its
                // animation plays.
                CS_player.Action_BossEffect();
                break;
            //쉴드
            case (int)KnightBossType_Attack.Skill_Shield:
                name_ = Str_aniName[(int)KnightBossSkillType.Skill_Shield];
                is_Shield = true;
                GObj_shieldEffect.SetActive(is_Shield);
                // The shield's damage reduction starts now and runs for its own timer, separately
                // from the animation and the cooldown.
                StartCoroutine(ShieldEffect());
                break;
            //버프
            case (int)KnightBossType_Attack.Skill_Buff:
                name_ = Str_aniName[(int)KnightBossSkillType.Skill_Buff];
                is_Buff = true;
                Gobj_buffEffect.SetActive(is_Buff);
                StartCoroutine(BuffEffect());
                break;
        }
        Anim_anim.SetBool(name_, true);
    }
    //===============================================//
    private IEnumerator AttackLogic()
    {
        // Runs one full attack. It picks a type, applies the cooldown swap, starts the animation,
        // then waits on the coroutine for that type.
        int _i_type = AttackType();
        _i_type = AttackType_CoolTimeCheck(_i_type);
        Select_Skill(_i_type);
        switch (_i_type)
        {
            case (int)KnightBossType_Attack.BaseAttack:
            CS_soundMaster.SoundCenter(AudioStateType.Effect_BossSword);
                yield return StartCoroutine(PlayAttackSkill_Delay((int)KnightBossSkillType.BaseAttack));
                break;
            case (int)KnightBossType_Attack.LinkAttack_0:
                yield return StartCoroutine(PlayAttack_Link());
                break;
            case (int)KnightBossType_Attack.Skill_WhirlWind:
                yield return StartCoroutine(PlaySKill_WhirlWind());
                break;
            case (int)KnightBossType_Attack.Skill_FireBreath:
                yield return StartCoroutine(PlaySKill_FireBreath());
                break;
            case (int)KnightBossType_Attack.SkillEarthQuake:
                yield return StartCoroutine(PlayAttackSkill_Delay((int)KnightBossSkillType.SkillEarthQuake));
                break;
            case (int)KnightBossType_Attack.Skill_Shield:
                yield return StartCoroutine(PlayAttackSkill_Delay((int)KnightBossSkillType.Skill_Shield));
                break;
            case (int)KnightBossType_Attack.Skill_Buff:
                yield return StartCoroutine(PlayAttackSkill_Delay((int)KnightBossSkillType.Skill_Buff));
                break;
        }
    }
    /// <summary>
    /// Waits until the given animator bool turns false or the boss dies. Nothing here clears it;
    /// BaseAttack_1 or the matching Skill* method must do that.
    /// </summary>
    private IEnumerator PlayAttackSkill_Delay(int i_index)
    {
        while (is_play)
        {
            // Str_aniName is indexed by KnightBossSkillType, so callers must pass that enum's
            // values.
            if (!Anim_anim.GetBool(Str_aniName[i_index])) break;
            yield return null;
        }
    }
    /// <summary>
    /// Waits for the link chain to finish. It ends early with no cleanup once all three link bools
    /// are false. Otherwise, after about 3 seconds or at death, it clears all three itself.
    /// </summary>
    private IEnumerator PlayAttack_Link()
    {
        float _f_time = 0;
        while (is_play)
        {
            _f_time += Time.deltaTime;
            if (!Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_0])
                && !Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_1])
                && !Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_2])) yield break;
            yield return new WaitForSeconds(Time.deltaTime);
            if (_f_time > 3) break;
        }
        // The forced clear keeps a stuck link bool from freezing the attack loop.
        SkillLinker_1_0();
        SkillLinker_1_1();
        SkillLinker_1_2();
    }
    /// <summary>
    /// For 5 seconds the boss slides straight at the player at f_whirlwindSpeed, bypassing the
    /// agent. The whirlwind audio source plays during that time.
    /// </summary>
    private IEnumerator PlaySKill_WhirlWind()
    {
        float _time = 5;
        Audio_WhirlWind.enabled = true;
        while (is_play)
        {
            _time -= Time.deltaTime;
            Trans_this.position = Vector3.MoveTowards(Trans_this.position, Trans_player.position, f_whirlwindSpeed * Time.deltaTime);
            yield return new WaitForSeconds(Time.deltaTime);
            if (_time <= 0) break;
        }
        Audio_WhirlWind.enabled = false;
        // Clears the animator bool and starts the 7-second cooldown, so a whirlwind cannot repeat
        // for at least 12 seconds after it starts.
        SkillWhirlWind();
    }
    /// <summary>
    /// For 5 seconds the boss keeps turning to face the player while the breath effect is active,
    /// then the effect is hidden.
    /// </summary>
    private IEnumerator PlaySKill_FireBreath()
    {
        float _time = 5;
        while(is_play)
        {
            _time -= Time.deltaTime;
            Trans_this.LookAt(Trans_player.position);
            yield return new WaitForSeconds(Time.deltaTime);
            if (_time <= 0) break;
        }
        GObj_skillBreath.SetActive(is_FALSE);
        // Starts the 15-second cooldown only if the breath bool was still set.
        SkillBreath();
    }

    /// <summary>
    /// Counts down the cooldown for a KnightBossType_Attack index, or 1 second for any other index.
    /// It then clears that skill's active flag and turns its effect object off, so
    /// AttackType_CoolTimeCheck allows the skill again.
    /// </summary>
    private IEnumerator SkillCoolTime(int i_index)
    {
        float _f_delayTime = 1;
        switch(i_index)
        {
            case (int)KnightBossType_Attack.Skill_WhirlWind:
                _f_delayTime = f_delay_WhirlWind;
                break;
            case (int)KnightBossType_Attack.Skill_FireBreath:
                _f_delayTime = f_delay_FireBreath;
                break;
            case (int)KnightBossType_Attack.SkillEarthQuake:
                _f_delayTime = f_delay_EarthQuake;
                break;
            case (int)KnightBossType_Attack.Skill_Shield:
                _f_delayTime = f_delay_Shield;
                break;
            case (int)KnightBossType_Attack.Skill_Buff:
                _f_delayTime = f_delay_Buff;
                break;
        }

        // Death ends the wait early, and the flags below are still cleared.
        while (is_play)
        {
            _f_delayTime -= Time.deltaTime;
            yield return new WaitForSeconds(Time.deltaTime);
            if (_f_delayTime <= 0) break;
        }
        switch (i_index)
        {
            case (int)KnightBossType_Attack.Skill_WhirlWind:
                is_WhirlWind = is_FALSE;
                break;
            case (int)KnightBossType_Attack.Skill_FireBreath:
                is_FireBreath = is_FALSE;
                break;
            case (int)KnightBossType_Attack.SkillEarthQuake:
                is_EarthQuake = is_FALSE;
                GObj_skillEarthQuake.SetActive(is_EarthQuake);
                break;
            case (int)KnightBossType_Attack.Skill_Shield:
                is_Shield = is_FALSE;
                GObj_shieldEffect.SetActive(is_Shield);
                break;
            case (int)KnightBossType_Attack.Skill_Buff:
                is_Buff = is_FALSE;
                Gobj_buffEffect.SetActive(is_Buff);
                break;
        }
    }

    /// <summary>
    /// Called with no caller in this class. It moves the link chain on one step (0 to 1, or 1 to 2)
    /// and reports a hit to UIManager each time.
    /// </summary>
    public void SubAttackCall()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_0]))
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_1], true);
        else if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_1]))
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_2], true);
        CS_uiManager.EnemyDamage(SpawnType, EClass_Type);
    }

    /// <summary>
    /// Sets the agent speed, but sends the animator 0.2 for any speed below 4. So 3 gives 0.2 while
    /// 4.5 is passed through as is.
    /// </summary>
    private void Set_MoveSpeed(float f_speed)
    {
        Syst_navMesh.speed = f_speed;
        if (f_speed < 4) f_speed = .2f;
        Anim_anim.SetFloat("f_speed", f_speed);
    }
    //==============================================//
    private void OnTriggerEnter(Collider other)
    {
        // Both physics triggers and particle collisions from objects tagged PlayerSkill go through
        // Enemy_Hit.
        if (other.CompareTag("PlayerSkill"))
        {
            Enemy_Hit(other.transform);
        }
    }
    private void OnParticleCollision(GameObject other)
    {
        if (other.CompareTag("PlayerSkill"))
        {
            Enemy_Hit(other.transform);
        }
    }
    /// <summary>
    /// Ignored once the boss is dead. The hit object must carry a Player_Skill, whose skill type
    /// chooses a gated damage hit, a status effect, or plain damage.
    /// </summary>
    public void Enemy_Hit(Transform Trans_skill)
    {
        if (!is_play) return;
        //********************//
        Player_Skill _ps = Trans_skill.GetComponent<Player_Skill>();
        Root_Common.SkillName _sn = _ps.CurSkillType;
        switch (_sn)
        {
            case Root_Common.SkillName.FireInferno:
            case Root_Common.SkillName.IceFrost:
            case Root_Common.SkillName.Lightning:
                // At most one hit from these three skills counts per 0.5 seconds, shared among
                // them.
                if (!is_secDamage[0])
                {
                    is_secDamage[0] = true;
                    float senddamage = CS_uiManager.Get_SkillLVDamage(_sn);
                    Vector3 _v3 = Trans_skill.eulerAngles;
                    SendDamageCenter(senddamage, _v3.y);
                    if (is_secDamage[0])
                    {
                        StartCoroutine(SecDamage_BaseSkill());
                    }
                }
                break;
            case Root_Common.SkillName.FireWall:
                // FireWall damage counts at most once per second, and only while gate 1 is not
                // held by a slow or confusion.
                if (!is_secDamage[1])
                {
                    is_secDamage[1] = true;
                    float senddamage = CS_uiManager.Get_SkillLVDamage(_sn);
                    Vector3 _v3 = Trans_skill.eulerAngles;
                    SendDamageCenter(senddamage, _v3.y);
                    StartCoroutine(SecDamage_Skill());
                }
                break;
            // IceFreezing deals no damage here. It only applies the 8-second slow, holding gate 1
            // for that time.
            case Root_Common.SkillName.IceFreezing:
                if (!is_secDamage[1])
                {
                    is_secDamage[1] = true;
                    StartCoroutine(SecDamage_Skill_IceSlow());
                }
                break;
            // LightningConfuse deals no damage here. It holds gate 1 for its 3-second confusion.
            case Root_Common.SkillName.LightningConfuse:
                if (!is_secDamage[1])
                {
                    is_secDamage[1] = true;
                    StartCoroutine(SecDamage_Skill_Confuse());
                }
                break;
            // Any other skill type damages on every contact, with no gate.
            default:
                SendDamageCenter(CS_uiManager.Get_SkillLVDamage(_sn), Trans_skill.eulerAngles.y);
                break;
        }
    }
    /// <summary>
    /// Releases gate 0 half a second after a basic-skill hit.
    /// </summary>
    private IEnumerator SecDamage_BaseSkill()
    {
        yield return new WaitForSeconds(.5f);
        is_secDamage[0] = false;
    }
    private IEnumerator SecDamage_Skill()
    {
        yield return new WaitForSeconds(1);
        is_secDamage[1] = false;
    }
    //얼음 슬로우효과
    private IEnumerator SecDamage_Skill_IceSlow()
    {
        // Halves the stored base speed as well as the live agent speed, so a buff that ends during
        // the slow restores to the halved value.
        float _f_prevSpeed = f_moveSpeed;
        f_moveSpeed = _f_prevSpeed / 2;                 //버프가 끝나도 느린 속도
        Syst_navMesh.speed = Syst_navMesh.speed / 2;
        yield return new WaitForSeconds(8f);
        f_moveSpeed = _f_prevSpeed;
        Syst_navMesh.speed = Syst_navMesh.speed * 2;
        is_secDamage[1] = false;
    }
    /// <summary>
    /// Halts the chase and plays the confuse animation for 3 seconds.
    /// </summary>
    private IEnumerator SecDamage_Skill_Confuse()
    {
        is_confuse = true;
        Anim_anim.SetBool("is_confuse", is_confuse);
        Syst_navMesh.Stop();
        yield return new WaitForSeconds(3);
        // If an attack is running, TestSKill resumes the agent when it ends, so that resume is
        // left to it.
        if (!is_attack) Syst_navMesh.Resume();
        is_confuse = false;
        Anim_anim.SetBool("is_confuse", is_confuse);
        is_secDamage[1] = false;
    }
    //==============================================//
    private void SendDamageCenter(float f_senddamage, float f_skillAngle)
    {
        //보스쉴드
        f_senddamage -= (f_senddamage * (f_shieldPercentBase + f_shieldPercent));
        //==============================================//
        CS_uiManager.SkillDamageViewerPos(Trans_this.position, f_senddamage);
        // The shield cut above is applied before the damage number is shown and before HP is
        // reduced.
        HPControl(f_senddamage);
    }
    /// <summary>
    /// Subtracts damage and sends the HP ratio to the bar, for example 870/1000 = 0.87. At zero or
    /// below it ends is_play once, which lets TestSKill exit into the death sequence. Otherwise it
    /// plays at most one flinch at a time. The hit sound plays in every case.
    /// </summary>
    private void HPControl(float f_damage)
    {
        f_enemyHP -= f_damage;
        //==============================================//
        CS_uiManager.BossHPBarCenter(f_enemyHP / i_enemyHPMax);
        if (f_enemyHP <= 0 && is_play)
        {
            Syst_navMesh.Stop();
            is_play = false;
            CS_uiManager.BossHPBarCenter(is_play);
            CS_player.Action_CamShake();
        }
        else if (!is_hit)
        {
            is_hit = true;
            StartCoroutine(HitAnimation());
        }
        CS_soundMaster.SoundCenter(AudioStateType.Effect_E_Hit);
    }
    /// <summary>
    /// Holds the is_hit animator bool for about half a second, or less if the boss dies, then
    /// clears it through HitEndPoint.
    /// </summary>
    private IEnumerator HitAnimation()
    {
        Anim_anim.SetBool("is_hit", is_hit);
        float _f_time = 0;
        while(is_play)
        {
            _f_time += Time.deltaTime;
            if (_f_time > .5f) break;
            yield return null;
        }
        HitEndPoint();
    }
    private void HitEndPoint()
    {
        is_hit = false;
        Anim_anim.SetBool("is_hit", is_hit);
    }
    /// <summary>
    /// Grants experience, drops gold near the boss, and spawns the item boxes.
    /// </summary>
    private void StartExplosion()
    {
        CS_uiManager.EnemyExp(SpawnType, EClass_Type);
        CS_spawnManager.Spawn_Gold(Root_Common.SpawnList.Gold, CS_uiManager.EnemyGold(SpawnType, EClass_Type), RandomPos());
        DropItemBox();
    }

    private void Die_Action()
    {
        StartCoroutine(Die_Action_Logic());
    }
    /// <summary>
    /// Order matters: the explosion finishes first, rewards spawn at the boss's current spot, and
    /// only then is the boss moved away.
    /// </summary>
    private IEnumerator Die_Action_Logic()
    {
        yield return StartCoroutine(DieInit_());
        StartExplosion();
        // Parks the object at (1000, 1000, 1000) before handing it back to the spawn manager under
        // its spawn type.
        Trans_this.position = Vector3.one * 1000;
        CS_spawnManager.RestItem(SpawnType, gameObject);
        yield return null;
    }
    private IEnumerator DieInit_()
    {
        Set_MoveSpeed(0);
        // With an ExplosionLimit assigned, the coroutine yields its LimitedExplode_Type result for
        // the player's selected skill. Otherwise LimitedExplode is broadcast to this object and
        // its children.
        if (CS_explosion != null) yield return CS_explosion.LimitedExplode_Type(CS_player.SelectCharSkill);
        else BroadcastMessage("LimitedExplode");
        yield return null;
    }
    /// <summary>
    /// Gold position offsets the boss on x and z by values from fRand(-2, 2).
    /// </summary>
    private Vector3 RandomPos()
    {
        float x = fRand(-2, 2);
        float z = fRand(-2, 2);
        Vector3 pos = XZ(Trans_this.position.x + x, Trans_this.position.z + z);
        return pos;
    }
    private void DropItemBox()
    {
        CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_this.position);
        // Two normal boss boxes: one at the boss and one offset by X(-1).
        CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Normal, Trans_this.position + X(-1));
    }
    /// <summary>
    /// Effect
    /// </summary>
    private IEnumerator ShieldEffect()
    {
        // Adds the extra shield percent for f_delay_Shield seconds, or until death, then drops it
        // to zero. The base 13 percent cut always stays.
        f_shieldPercent = f_shieldAddPercent;
        float _f_time = 0;
        while (is_play)
        {
            _f_time += Time.deltaTime;
            if (_f_time > f_delay_Shield) break;
            yield return new WaitForSeconds(Time.deltaTime);
        }
        f_shieldPercent = 0;
    }
    private IEnumerator BuffEffect()
    {
        // Speeds the boss up by 1.5 times f_moveSpeed for half of f_delay_Buff, then restores
        // f_moveSpeed. If a slow is active, the restore uses the halved value.
        Set_MoveSpeed(f_moveSpeed * f_moveSpeedBuff);
        float _f_time = 0;
        while (is_play)
        {
            _f_time += Time.deltaTime;
            if (_f_time > f_delay_Buff / 2) break;
            yield return new WaitForSeconds(Time.deltaTime);
        }
        Set_MoveSpeed(f_moveSpeed);
    }

    //==============================================//
    private void BaseAttack_1()
    {
        // Clears the base attack bool, which releases the PlayAttackSkill_Delay wait on it. No
        // caller appears in this class.
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.BaseAttack]))
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.BaseAttack], is_FALSE);
    }
    /// <summary>
    /// The three link clears are also called together by PlayAttack_Link when it times out.
    /// </summary>
    private void SkillLinker_1_0()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_0]))
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_0], is_FALSE);
    }
    private void SkillLinker_1_1()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_1]))
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_1], is_FALSE);
    }
    private void SkillLinker_1_2()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_2]))
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.LinkAttack_2], is_FALSE);
    }
    /// <summary>
    /// Called from PlaySKill_WhirlWind. The cooldown starts only if the bool was still set, so a
    /// second call does nothing.
    /// </summary>
    private void SkillWhirlWind()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.Skill_WhirlWind]))
        {
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.Skill_WhirlWind], is_FALSE);
            StartCoroutine(SkillCoolTime((int)KnightBossType_Attack.Skill_WhirlWind));
        }
    }
    private void SkillBreath()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.Skill_FireBreath]))
        {
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.Skill_FireBreath], is_FALSE);
            StartCoroutine(SkillCoolTime((int)KnightBossType_Attack.Skill_FireBreath));
        }
    }
    /// <summary>
    /// The earthquake's cooldown, and the hiding of its effect object, start only when this runs.
    /// Until then is_EarthQuake blocks another roll of it.
    /// </summary>
    private void SkillEarthQuake()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.SkillEarthQuake]))
        {
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.SkillEarthQuake], is_FALSE);
            StartCoroutine(SkillCoolTime((int)KnightBossType_Attack.SkillEarthQuake));
        }
    }
    /// <summary>
    /// Clears the shield bool, which ends AttackLogic's wait, and starts the cooldown that hides
    /// the shield effect and allows the skill again.
    /// </summary>
    private void SkillShield()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.Skill_Shield]))
        {
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.Skill_Shield], is_FALSE);
            StartCoroutine(SkillCoolTime((int)KnightBossType_Attack.Skill_Shield));
        }
    }
    /// <summary>
    /// Clears the buff bool and starts the buff cooldown. The speed boost itself is timed
    /// separately by BuffEffect.
    /// </summary>
    private void SkillBUff()
    {
        if (Anim_anim.GetBool(Str_aniName[(int)KnightBossSkillType.Skill_Buff]))
        {
            Anim_anim.SetBool(Str_aniName[(int)KnightBossSkillType.Skill_Buff], is_FALSE);
            StartCoroutine(SkillCoolTime((int)KnightBossType_Attack.Skill_Buff));
        }
    }
}
