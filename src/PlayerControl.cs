/*
 * Drives the player character: two MovingJoystick handlers move and aim it, Animator flags
 * sequence the attacks, and pooled skill objects are fired, channelled or placed as area effects.
 * Awake resets the per-scene state, then Start finds the scene managers by tag and builds one pool
 * per SkillName value, so Init_Skill must run before any skill or scene change touches
 * Pool_skills. The parts share state: Check_LJS and Check_RJS mark which sticks are held,
 * f_joyStickAngle keeps each stick's heading with 0 meaning released, and f_delay_skill together
 * with is_skill_onshot gate the next attack. MoveScene records progress and starts the Loading
 * coroutine, while PlayerState switches between death and revival.
 */
using UnityEngine;
using System.Collections;

public class PlayerControl : Root_Common
{
    /// <summary>
    /// Index 0 is the IceBall origin and 1 and 2 are the two FireBall origins, with 1 also used by
    /// LightningArrow. Index 3 anchors the channelled skills, so at least four entries are needed.
    /// </summary>
    public Transform[] Trans_skillFirePoint;
    /// <summary>
    /// Spawn point used only for the Skill_no1 area skill, through SkillBatchPos.
    /// </summary>
    public Transform Trans_skillFireWallPoint;

    /* 용사 이동속도 정보 */
    float f_moveSpeedBase;
    /// <summary>
    /// Effective speed, used both for joystick translation and for the NavMeshAgent. Set_MoveSpeed
    /// always rescales it from the 3.5 base, so bonuses replace each other instead of stacking.
    /// </summary>
    public float f_moveSpeed;
    /// <summary>
    /// Run ramp. It grows by deltaTime while the left stick moves freely and resets to 0 on stop or
    /// back-walk. It feeds the Animator's f_speed and scales forward speed: after 0.5 s the player
    /// moves at 0.5 × 3.5 = 1.75 units/s.
    /// </summary>
    float f_moveRunActionDelay;
    /// <summary>
    /// Held state of the left (move) and right (aim/attack) sticks, read and written through
    /// Check_LJS and Check_RJS.
    /// </summary>
    bool is_LJS_order, is_RJS_order;

    /// <summary>
    /// Idle-timer pair. is_double_recover means the 2-second no-input timer is running or has
    /// finished. is_doubleRecovering means it finished and the UI idle effect is on.
    /// </summary>
    public bool is_double_recover, is_doubleRecovering;

    Transform Trans_this;
    /* 캐릭터 에니메이션 제어 */
    public Animator Anim_this;

    /// <summary>
    /// Switched off during Loading so the player can be placed directly, then switched on again.
    /// Its speed follows Set_MoveSpeed.
    /// </summary>
    NavMeshAgent NavMeshAgent_this;

    /// <summary>
    /// Movement direction in local space, recomputed on each move frame while the right stick is
    /// aiming.
    /// </summary>
    public Vector3 Vec3_localDirection;

    /* 스킬 정보 */
    public Transform[] Trans_skills;
    /// <summary>
    /// One pool per SkillName value, at the same indices as Trans_skills. It is built in
    /// Init_Skill, cleared on every scene change and disposed on quit.
    /// </summary>
    Memory_Pool[] Pool_skills;

    public float[] f_skillDelays;

    /// <summary>
    /// f_delay_skill is the live cooldown, and a new right-stick attack may start only when it is
    /// exactly 0. f_delay_skill_fire is the length each cooldown restarts from, set to 0.8 s in
    /// Start.
    /// </summary>
    public float f_delay_skill_fire, f_delay_skill_ice, f_delay_skill;
    /// <summary>
    /// True from the moment an attack is triggered until the cooldown ends or the right stick is
    /// released. While true, further right-stick input cannot trigger another attack.
    /// </summary>
    public bool is_skill_onshot;
    /// <summary>
    /// The channelled skill object that is currently live (FireInferno, IceFrost or Lightning).
    /// SkillKeep_UseMp asks it to end when the channel stops.
    /// </summary>
    public GameObject GObj_base2Skill;

    /* 카메라 조작 스크립트 */
    public AttachCam CS_playerCam;
    /* 조이스틱 각도정보 */
    public float[] f_joyStickAngle;
    /// <summary>
    /// Spread offsets in degrees, set in Awake to 0, 15 and -15. IceBall fires one shot per entry,
    /// and every other skill uses only entry 0.
    /// </summary>
    float[] f_fireAddAngle;
    /* uiManager 스크립트 */
    UIManager CS_uiManager;

    /* 용사가 생존중인지의 여부를 결정 */
    public bool is_play;
    
    BoxCollider BoxCollider_this;

    SoundManger CS_soundManager;
    SpawnManager CS_spawnManager;
    LoadingPage CS_loadingPage;
    SceneType SceneTypePrev;

    Test_1Sample CS_camLightning;
    Camera Cam_main;

    UseBuffManager CS_useBuffManager;
    PlayerInfo CS_superManager;

/***************
    스킬 선택에  
    대한 정보    
    lvup시 세팅  
***************/
    public UISkillType CharSkillType;
    /// <summary>
    /// Chooses the attack within the element: Basic gives the first skill and BaseSkill_2 the
    /// alternate, as resolved in BaseSkillAttackType_Find.
    /// </summary>
    public UISkillType CharUseAttackSkillType;

    /// <summary>
    /// SelectCharSkill and CharSkillType are the same field. The element stored there picks the
    /// pools, the sounds and the town image.
    /// </summary>
    public UISkillType SelectCharSkill { get { return CharSkillType; } set { CharSkillType = value; } }
    public UISkillType CharUseAttackSkill { get { return CharUseAttackSkillType; } set { CharUseAttackSkillType = value; } }

    public Transform Trans_lvupEffect;
    public Transform[] Trans_CharImage_Weapon;
    public Texture[] Texture_CharImage;
    public Material Mat_CharImage;

    public bool Check_RJS { get { return is_RJS_order; } set { is_RJS_order = value; } }
    public bool Check_LJS { get { return is_LJS_order; } set { is_LJS_order = value; } }

    private void Awake()
    {
        // Resets all per-instance state before Start runs on any object. An Animator assigned in
        // the inspector is kept.
        if (Anim_this == null) {
            Anim_this = GetComponent<Animator>();
        }
        Trans_this = transform;
        BoxCollider_this = GetComponent<BoxCollider>();
        // PlayerState_Die switches the collider off, so it is switched back on here for each new
        // instance.
        if (!BoxCollider_this.enabled)
        {
            BoxCollider_this.enabled = true;
        }

        f_moveRunActionDelay = 0.0f;

        Check_RJS = false;
        Check_LJS = false;

        is_double_recover = false;
        is_doubleRecovering = false;

        // Both values start at 3.5, and later speed changes always work from the base.
        f_moveSpeed = f_moveSpeedBase = 3.5f;

        is_skill_onshot = false;

        if (NavMeshAgent_this == null) {
            NavMeshAgent_this = GetComponent<NavMeshAgent>();
        }

        // Slot 0 holds the left stick heading and slot 1 the right. A value of 0 stands for "stick
        // released" throughout the joystick code.
        f_joyStickAngle = new float[2];
        f_fireAddAngle = new float[3];
        f_fireAddAngle[0] = 0.0f;       f_fireAddAngle[1] = 15.0f;          f_fireAddAngle[2] = -15.0f;

        // is_play gates the input, hit, camera-shake and idle handlers, and PlayerState changes
        // it.
        is_play = true;

        /* 씬을 옮기면 꼭 시간 초기화 */
        if (Time.timeScale != 1.0f)        Time.timeScale = 1.0f;
    }

	/// <summary>
	/// Each manager not already assigned is found by tag. Every tag must be present in the scene,
	/// because the found object is used directly.
	/// </summary>
	void Start () {
        if (CS_playerCam == null) {
            CS_playerCam = GameObject.FindWithTag("PlayerCam").GetComponent<AttachCam>();
        }
        if (CS_uiManager == null) {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        if (CS_soundManager == null) {
            CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }
        if (CS_spawnManager == null) {
            CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_loadingPage == null) {
            CS_loadingPage = GameObject.FindWithTag("LoadingPage").GetComponent<LoadingPage>();
        }
        // The loading page is reset before anything else can show it.
        CS_loadingPage.Init();

        // This is the cooldown length that every Skill_CoolTime run restores.
        f_delay_skill_fire = 0.8f;

        // Must come after CS_spawnManager is found, because the pooled objects are parented under
        // its transform.
        Init_Skill();

        CS_soundManager.SoundCenter(AudioStateType.BGM_Town);
    }

    /* 스킬의 재활용 풀 입니다. */
    void Init_Skill()
    {
        // The array size follows Trans_skills, and each pool is reached by casting SkillName to
        // int, so Trans_skills must be ordered by SkillName.
        Pool_skills = new Memory_Pool[Trans_skills.Length];
        for (int i = 0; i < Pool_skills.Length; i++) {
            Pool_skills[i] = new Memory_Pool();
        }
        // Pool sizes cap how many of each skill can be live at once: 15 for rapid projectiles, 3
        // for channelled or area skills, and 1 for Lightning. Callers test the result of Newitem
        // for null before using it.
        Pool_skills[(int)SkillName.FireBall].Create(Trans_skills[(int)SkillName.FireBall].gameObject, 15, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.FireInferno].Create(Trans_skills[(int)SkillName.FireInferno].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Fire_UseWindow2].Create(Trans_skills[(int)SkillName.Fire_UseWindow2].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Fire_UseWindow3].Create(Trans_skills[(int)SkillName.Fire_UseWindow3].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Fire_UseWindow4].Create(Trans_skills[(int)SkillName.Fire_UseWindow4].gameObject, 3, CS_spawnManager.transform);

        Pool_skills[(int)SkillName.IceBall].Create(Trans_skills[(int)SkillName.IceBall].gameObject, 15, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.IceFrost].Create(Trans_skills[(int)SkillName.IceFrost].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Ice_UseWindow2].Create(Trans_skills[(int)SkillName.Ice_UseWindow2].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Ice_UseWindow3].Create(Trans_skills[(int)SkillName.Ice_UseWindow3].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Ice_UseWindow4].Create(Trans_skills[(int)SkillName.Ice_UseWindow4].gameObject, 3, CS_spawnManager.transform);

        Pool_skills[(int)SkillName.Lightning].Create(Trans_skills[(int)SkillName.Lightning].gameObject, 1, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.LightningArrow].Create(Trans_skills[(int)SkillName.LightningArrow].gameObject, 15, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Lightning_UseWindow2].Create(Trans_skills[(int)SkillName.Lightning_UseWindow2].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Lightning_UseWindow3].Create(Trans_skills[(int)SkillName.Lightning_UseWindow3].gameObject, 3, CS_spawnManager.transform);
        Pool_skills[(int)SkillName.Lightning_UseWindow4].Create(Trans_skills[(int)SkillName.Lightning_UseWindow4].gameObject, 3, CS_spawnManager.transform);
    }

    void OnApplicationQuit()
    {
        // Releases the objects of every pool when the application quits.
        for (int i = 0; i < Pool_skills.Length; i++) {
            Pool_skills[i].Dispose();
        }
    }

    void FixedUpdate()
    {
        // The idle detector below has three states: timer off, timer running, and timer finished.
        if (!is_play)        return;

        if (!is_double_recover)
        {
            // Timer off: when neither stick is held, the flag is raised and the 2-second timer
            // starts.
            if ((!Check_LJS && !Check_RJS))
            {
                is_double_recover = true;
                /* 무동작 타이머 실현 */
                StartCoroutine(NoThingAction_Effect_Timer());
            }
        }
        else if (is_double_recover && is_doubleRecovering)
        {
            // Timer finished: a hit or any stick input clears both flags and turns the UI idle
            // effect off, so the cycle can start over.
            if (Anim_this.GetBool("is_hit") || Check_LJS || Check_RJS)
            {
                is_doubleRecovering = false;
                is_double_recover = false;
                CS_uiManager.NoThingAction_Effect(is_doubleRecovering);
            }
        }
        else if (Check_LJS || Check_RJS)
        {
            // Timer running: stick input clears the flag, which also ends the timer coroutine's
            // loop. The next FixedUpdate without input starts a fresh timer.
            is_double_recover = false;      /* 2초 안에 움직이면 타이머를 다시 센다 */
        }
        
    }

    IEnumerator NoThingAction_Effect_Timer()
    {
        // Counts 2 s of frame time. The check after each yield reads is_double_recover again, so
        // input that cleared it during the wait stops the effect from showing. At 60 fps the
        // effect appears about 120 frames after the sticks go still.
        float _f_time = 2;
        while (is_double_recover)
        {
            _f_time -= Time.deltaTime;
            yield return null;
            if (_f_time <= 0 && is_double_recover)
            {
                is_doubleRecovering = true;
                CS_uiManager.NoThingAction_Effect(is_doubleRecovering);
                yield break;
            }
        }
    }

    #region 이곳은 조이스틱 제어 스크립트다.                       

    /* 이동 조이스틱 구현정보 */
    void LeftJoystick_OnMove(MovingJoystick move)
    {
        // Left stick handler, called for each frame the stick is moved.
        if (!is_play)        return;

        // Set before branching so FixedUpdate sees the input on this frame.
        Check_LJS = true;

        // Without aim, TEST___ moves the player and turns it to face the move direction. With the
        // right stick held, UseJoyStick_DirectionMove chooses between back-walking and normal
        // movement.
        if (!Check_RJS) {
            TEST___(move);
        }
        else {
            UseJoyStick_DirectionMove(move);
        }
        
        // Any movement cancels a pending portal.
        CS_uiManager.PortalCancle();        
    }

    void LeftJoystick_OnMoveEnd(MovingJoystick move)
    {
        if (!is_play)        return;

        // Clearing slot 0 marks the left stick as released for UseJoyStick_DirectionMove and
        // TEST___.
        f_joyStickAngle[0] = 0.0f;

        if (!Check_RJS)
        {
            Anim_this.SetFloat("f_speed", 0.0f);
            f_moveRunActionDelay = 0.0f;
        }
        else
        {
            Anim_this.SetFloat("f_speed", 0.0f);
            f_moveRunActionDelay = 0.0f;
            // The back-walk pose can only be active while the right stick is held, so only this
            // branch clears it.
            Anim_this.SetBool("is_backwalk", false);
        }

        Check_LJS = false;
    }

    /* 우측 조이스틱 제어가 불가능하게 되었을 때 Send_JoystickLookRotation 를 통해 이곳으로 명령어 호출 */
    void On_JoystickMove(MovingJoystick move)
    {
        // Right stick handler. It aims the player and may start an attack.
        if (!is_play)        return;

        Check_RJS = true;
        
        // Adding 90 turns the stick angle into the yaw used by UseJoystick_LookAt, and the player
        // faces the aim at once.
        f_joyStickAngle[1] = move.Axis2Angle() + 90.0f;
        UseJoystick_LookAt(f_joyStickAngle[1]);
        // A new attack starts only when the cooldown sits at exactly 0, no attack is in flight,
        // and no town skill animation flag is on. The cooldown is 0 at first and again each time
        // Skill_CoolTime finishes.
        if (f_delay_skill == 0.0f && !is_skill_onshot && !Anim_this.GetBool("Tis_skill_1") && !Anim_this.GetBool("Tis_skill_2"))
        {
            is_skill_onshot = true;

            Check_baseSkillType();
        }
        CS_uiManager.PortalCancle();
    }

    void Check_baseSkillType()
    {
        // Channelled skills use the is_attack_2 animation. Balls, arrows and Error_Null fall
        // through to is_attack.
        SkillName _curSkill = BaseSkillAttackType_Find();
        switch (_curSkill)
        {
            case SkillName.FireInferno:
            case SkillName.IceFrost:
            case SkillName.Lightning:
                Anim_this.SetBool("is_attack_2", true);
                break;
            default:
                Anim_this.SetBool("is_attack", true);
                break;
        }
    }

    void On_JoystickMoveEnd(MovingJoystick move)
    {
        SkillJoyStickEnd();
    }
    
    /// <summary>
    /// Shared by right-stick release and the end of SkillKeep_UseMp. Clearing is_skill_onshot lets
    /// a new attack start once f_delay_skill is 0 again.
    /// </summary>
    void SkillJoyStickEnd()
    {
        f_joyStickAngle[1] = 0.0f;

        Check_RJS = false;
        Anim_this.SetBool("is_attack", false);
        if (Anim_this.GetBool("is_attack_2"))     Anim_this.SetBool("is_attack_2", false);
        is_skill_onshot = false;
    }

    /* 우측조이스틱 각도를 재활용 */
    void UseJoystick_LookAt(float f_angle)
    {
        // Only the yaw is set, so pitch and roll are always zero.
        Trans_this.rotation = Quaternion.Euler(new Vector3(0, f_angle, 0));
    }

    /* 우측 조이스틱이 일정량 벗어나면 방향 전환을 실질적으로 제어하는 부분 */
    void UseJoyStick_DirectionMove(MovingJoystick move)
    {
        // Back-walking is considered only when both headings are non-zero, that is, when both
        // sticks are in use.
        if (f_joyStickAngle[0] != 0.0f && f_joyStickAngle[1] != 0.0f)
        {
            // DeltaAngle gives the shortest signed difference, between -180 and 180. Moving at
            // 270° while aiming at 90° gives 180, which means back-walk. Moving at 100° gives 10,
            // which falls to TEST___.
            if (Mathf.Abs(Mathf.DeltaAngle(f_joyStickAngle[0], f_joyStickAngle[1])) > 90.0f)
            {
                /* 캐릭터를 후방이동 상태로 변경함 */
                if (!Anim_this.GetBool("is_backwalk")) {
                    Anim_this.SetBool("is_backwalk", true);
                }
                // Back-walking has no run ramp, so the ramp restarts from 0 when normal movement
                // resumes.
                if (Anim_this.GetFloat("f_speed") != 0.0f) {
                    Anim_this.SetFloat("f_speed", 0.0f);
                    f_moveRunActionDelay = 0.0f;
                }
                f_joyStickAngle[0] = move.Axis2Angle() + 90.0f;
                if (!Anim_this.GetBool("is_hit"))
                {
                    // The stick axis maps to world X = axis.y and Z = -axis.x.
                    // InverseTransformDirection converts that into local space, because Translate
                    // defaults to Space.Self. The player therefore moves along the stick while
                    // still facing the aim.
                    Vec3_localDirection = Trans_this.InverseTransformDirection(new Vector3(move.joystickAxis.y, 0, -move.joystickAxis.x)).normalized;
                    Trans_this.Translate(Vec3_localDirection * f_moveSpeed * Time.deltaTime);
                }
            }
            else
            {
                TEST___(move);
            }
        }
        else {
            TEST___(move);
        }
    }

    /* 우측 조이스틱 제어를 받지 않을 때 사용되는 부분 */
    void TEST___(MovingJoystick move)
    {
        /* 캐릭터가 후방이동 상태라면 해제 */
        if (Anim_this.GetBool("is_backwalk"))
        {
            // Leaving the back-walk case always clears its pose.
            Anim_this.SetBool("is_backwalk", false);
        }
        // Records the move heading. The player turns to it only when slot 1 is 0, meaning the
        // right stick is not aiming.
        f_joyStickAngle[0] = move.Axis2Angle() + 90.0f;
        if (f_joyStickAngle[1] == 0.0f)
        {
            UseJoystick_LookAt(f_joyStickAngle[0]);
        }
        // f_speed follows the ramp, so the run animation builds up together with the speed.
        Anim_this.SetFloat("f_speed", f_moveRunActionDelay);
        // During a hit animation the player still turns and animates but does not move.
        if (!Anim_this.GetBool("is_hit"))
        {
            // While aiming within 90° of the move direction, the player moves at full speed along
            // the stick, with no ramp.
            if (f_joyStickAngle[1] != 0.0f)
            {
                Vec3_localDirection = Trans_this.InverseTransformDirection(new Vector3(move.joystickAxis.y, 0, -move.joystickAxis.x)).normalized;
                Trans_this.Translate(Vec3_localDirection * f_moveSpeed * Time.deltaTime);

            }
            else
            {
                // Without aim, the player moves forward along its new facing, scaled by the ramp.
                Trans_this.Translate(Vector3.forward * (f_moveRunActionDelay * f_moveSpeed) * Time.deltaTime);
            }
        }

        // The ramp grows only while it is ≤ 1, so it stops at just over 1, that is 1 plus one
        // frame's deltaTime.
        if (f_moveRunActionDelay <= 1.0f)
            f_moveRunActionDelay += Time.deltaTime;
    }

    /* 사용자가 스킬을 사용하는 부분 */
    void Use_Skill(bool is_base)
    {
        // Spawns the attack for the current element and attack choice. Error_Null, meaning no
        // matching combination, returns without doing anything.
        SkillName _curSkill = BaseSkillAttackType_Find();
        if (_curSkill == SkillName.Error_Null)      return;
        bool check_remainMp = true;
        GameObject _GObj = null;
        Player_Skill _CS = null;
        switch (_curSkill)
        {
            case SkillName.FireBall:
                // UseBaseSkill both checks and pays the MP cost, and false means nothing fires.
                // The early return skips the cooldown, so is_skill_onshot stays set until the
                // right stick is released.
                check_remainMp = CS_uiManager.UseBaseSkill(_curSkill);
                if (!check_remainMp)    return;
                CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_FireBall);
                /* 샌드위치 마냥 2번 찍어주기 */
                for (int i = 0; i < 2; i++) {
                    // Two fireballs, from fire points 1 and 2, both sized by upgrade level and
                    // sent along the player's current yaw.
                    _GObj = Pool_skills[(int)_curSkill].Newitem();
                    if (_GObj != null) {
                        _GObj.transform.position = Trans_skillFirePoint[i + 1].position;
                        _CS = _GObj.GetComponent<Player_Skill>();
                        if (_CS != null) {
                            _CS.Order(Trans_this.eulerAngles.y, BaseSkill_LV_Size());
                        }
                    }
                }
                break;

            case SkillName.IceBall:
                check_remainMp = CS_uiManager.UseBaseSkill(_curSkill);
                if (!check_remainMp)    return;
                CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_IceBall);
                /* 3갈래 얼음화염구 */
                for (int i = 0; i < 3; i++) {
                    // Three ice balls come from point 0, with yaws offset by 0, +15 and -15. A
                    // player facing 90° fires at 90, 105 and 75.
                    _GObj = Pool_skills[(int)_curSkill].Newitem();
                    if (_GObj != null) {
                        _GObj.transform.position = Trans_skillFirePoint[0].position;
                        _CS = _GObj.GetComponent<Player_Skill>();
                        if (_CS != null) {
                            _CS.Order(Trans_this.eulerAngles.y + f_fireAddAngle[i], BaseSkill_LV_Size());
                        }
                    }
                }
                break;

            case SkillName.FireInferno:
            case SkillName.IceFrost:
            case SkillName.Lightning:
                // Channelled skills pay no MP here, because SkillKeep_UseMp drains it over time.
                // The object is parented to the player so it follows movement, and it is kept in
                // GObj_base2Skill so it can be ended later.
                GObj_base2Skill = Pool_skills[(int)_curSkill].Newitem();
                if (GObj_base2Skill != null) {
                    if (_curSkill == SkillName.Lightning)     BaseSkill_LV_LightningEffect();
                    GObj_base2Skill.transform.position = Trans_skillFirePoint[3].position;
                    GObj_base2Skill.transform.parent = Trans_this;
                    _CS = GObj_base2Skill.GetComponent<Player_Skill>();
                    if (_CS != null) {
                        _CS.Order(Trans_this.eulerAngles.y + f_fireAddAngle[0], 0);
                    }
                }
                break;

            case SkillName.LightningArrow:
                check_remainMp = CS_uiManager.UseBaseSkill(_curSkill);
                if (!check_remainMp)    return;
                // The arrows are paid for once, here, and are fired over time by the coroutine.
                StartCoroutine(SkillAttack_LightningArrow());
                break;
        }
        // The cooldown covers single-shot attacks, and LightningArrow starts its own after the
        // last arrow. is_base false starts the MP drain instead of a cooldown.
        if (is_base && _curSkill != SkillName.LightningArrow)     StartCoroutine(Skill_CoolTime());
        else if(!is_base)     StartCoroutine(SkillKeep_UseMp());
    }

    float BaseSkill_LV_Size()
    {
        // Maps the BaseSkill_1 upgrade level to a projectile size: below 5 gives 0.4, 5 to 11
        // gives 0.6, and 12 and up gives 0.8.
        int skillLV = CS_uiManager.Require_SkillUpgradeList(UISkillType.BaseSkill_1);
        float size = 0.4f;
        if (skillLV < 5)
            size = 0.4f;
        else if (skillLV >= 5 && skillLV < 12)
            size = 0.6f;
        else if (skillLV >= 12)
            size = 0.8f;
        return size;
    }

    void BaseSkill_LV_LightningEffect()
    {
        // The camera component is looked up on Camera.main once and then cached.
        if(CS_camLightning == null)
        {
            CS_camLightning = Camera.main.GetComponent<Test_1Sample>();
        }
        // Uses the same level bands as BaseSkill_LV_Size, turned into tiers 0, 1 and 2 for the
        // camera effect.
        int skillLV = CS_uiManager.Require_SkillUpgradeList(UISkillType.BaseSkill_1);
        if (skillLV < 5)
            skillLV = 0;
        else if (skillLV >= 5 && skillLV < 12)
            skillLV = 1;
        else if (skillLV >= 12)
            skillLV = 2;
        CS_camLightning.LightningLVEffect(skillLV);
    }

    IEnumerator SkillAttack_LightningArrow()
    {
        GameObject _GObj_skill = null;
        Player_Skill _CS_skill = null;
        for (int i = 0; i < 3; i++) {
            // Three arrows are fired 0.3 s apart. If the pool returns null, that arrow's sound and
            // shot are skipped, but the wait still happens.
            _GObj_skill = Pool_skills[(int)SkillName.LightningArrow].Newitem();
            if (_GObj_skill != null) {
                CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_LightningArrow);
                _GObj_skill.transform.position = Trans_skillFirePoint[1].position;
                _CS_skill = _GObj_skill.GetComponent<Player_Skill>();
                if (_CS_skill != null) {
                    _CS_skill.Order(Trans_this.eulerAngles.y + f_fireAddAngle[0], 0);
                }
            }
            yield return new WaitForSeconds(0.3f);
        }

        // The cooldown begins about 0.9 s after the first arrow.
        StartCoroutine(Skill_CoolTime());
    }

    SkillName BaseSkillAttackType_Find()
    {
        // The element and the attack choice together pick the skill. Any other combination returns
        // Error_Null.
        switch (CharSkillType)
        {
            case UISkillType.Skill_Fire:
                if (CharUseAttackSkill == UISkillType.Basic)
                    return SkillName.FireBall;
                else if (CharUseAttackSkill == UISkillType.BaseSkill_2)
                    return SkillName.FireInferno;
                break;
            case UISkillType.Skill_Ice:
                if (CharUseAttackSkill == UISkillType.Basic)
                    return SkillName.IceBall;
                else if (CharUseAttackSkill == UISkillType.BaseSkill_2)
                    return SkillName.IceFrost;
                break;
            case UISkillType.Skill_Lighting:
                if (CharUseAttackSkill == UISkillType.Basic)
                    return SkillName.Lightning;
                else if (CharUseAttackSkill == UISkillType.BaseSkill_2)
                    return SkillName.LightningArrow;
                break;
        }
        return SkillName.Error_Null;
    }

    /// <summary>
    /// true selects the cooldown follow-up, and false selects the MP-drain follow-up for channelled
    /// skills.
    /// </summary>
    void Use_baseSkill()         {            Use_Skill(true);        }
    void Use_baseSkill_2()       {            Use_Skill(false);        }

    /* 스킬 공격 딜레이 부분 */
    IEnumerator Skill_CoolTime()
    {
        // Counts down from f_delay_skill_fire once per frame. Each frame the is_attack flag is
        // cleared again, so the attack animation plays once per shot. At 60 fps, 0.8 s takes about
        // 49 frames.
        f_delay_skill = f_delay_skill_fire;
        while (f_delay_skill >= 0.0f)
        {
            f_delay_skill -= Time.deltaTime;
            yield return null;                        
            if (Anim_this.GetBool("is_attack")) {
                Anim_this.SetBool("is_attack", false);
            }
        }
        // Snapped to exactly 0, because the loop exits on a negative value and On_JoystickMove
        // tests for 0.
        f_delay_skill = 0.0f;

        is_skill_onshot = false;
    }

    /* 일정량의 마나가 소모될 때 까지 스킬 공격 가능 */
    IEnumerator SkillKeep_UseMp()
    {
        // The MP cost per second of the current skill is read once, at the start.
        SkillName _curSkill = BaseSkillAttackType_Find();
        float _f_totalUseMP = CS_uiManager.RequestMP_F(_curSkill);
        bool _is_skillPlay = true;
        while (is_play)
        {
            // Waits about one frame, then pays cost × deltaTime. At 10 MP/s with a 0.02 s frame,
            // each step costs 0.2.
            yield return new WaitForSeconds(Time.deltaTime);
            _is_skillPlay = CS_uiManager.UseBaseSkill(_f_totalUseMP * Time.deltaTime);
            // The channel ends when MP runs out or the right stick is released. The loop condition
            // also ends it when the player dies.
            if (!_is_skillPlay || !Check_RJS)      break;
        }

        // The channelled object is told to return to its pool before the attack state is cleared.
        if (GObj_base2Skill != null)
        {
            GObj_base2Skill.GetComponent<Player_Skill>().Call_Rest();
        }
        SkillJoyStickEnd();
    }

    /* 스킬 객체의 주소를 넘긴 후 객체 비활성화 요청 */
    public void Rest_Skill(GameObject GObj_skill, SkillName _skillType)
    {
        // Called with a skill object and its SkillName. The index must match the pool the object
        // came from.
        Pool_skills[(int)_skillType].RestItem(GObj_skill);
    }

    #endregion

    /* FireWall, IceWall, stuntHand skill object - Town skill button event */
    public void UseSkill(UIBtnType _type)
    {
        // Town skill buttons only raise Animator flags. UseSkill_1, UseSkill_2 and UseFeverSkill
        // spawn the skill and clear the flag. While a Tis_skill flag is on, On_JoystickMove starts
        // no attack.
        if (!is_play)     return;

        switch (_type)
        {
            case UIBtnType.Skill_no1:
                Anim_this.SetBool("Tis_skill_1", true);
                break;
            case UIBtnType.Skill_no2:
                Anim_this.SetBool("Tis_skill_2", true);
                break;
            case UIBtnType.Fever:
                Anim_this.SetBool("Tis_fever", true);
                break;
        }
    }

    void UseSkill_1()
    {
        // Clearing the flag first lets the animation leave the skill state. The skill is then
        // spawned and the element's sound played.
        Anim_this.SetBool("Tis_skill_1", false);
        UseSkillCenter(UIBtnType.Skill_no1);
        switch (SelectCharSkill)
        {
            case UISkillType.Skill_Fire:         CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_FireWall);             break;
            case UISkillType.Skill_Ice:         CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_IceFreezing);                 break;
            case UISkillType.Skill_Lighting:   CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_LightningConfuse);    break;
        }        
    }

    void UseSkill_2()
    {
        Anim_this.SetBool("Tis_skill_2", false);
        UseSkillCenter(UIBtnType.Skill_no2);
        switch (SelectCharSkill)
        {
            case UISkillType.Skill_Fire:            CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_RingOfFire);            break;
            case UISkillType.Skill_Ice:             CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_IceBlast);            break;
            case UISkillType.Skill_Lighting:      CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_LightningNova);        break;
        }
        
    }

    void UseFeverSkill()
    {
        Anim_this.SetBool("Tis_fever", false);
        UseSkillCenter(UIBtnType.Fever);
        switch (SelectCharSkill)
        {
            case UISkillType.Skill_Fire:                  CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_Meteor);                  break;
            case UISkillType.Skill_Ice:                  CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_IceBlizzard);            break;
            case UISkillType.Skill_Lighting:                 CS_soundManager.SoundCenter(AudioStateType.Effect_P_S_LightningThunderstorm);                 break;
        }
    }

    void UseSkillCenter(UIBtnType _type)
    {
        // The object comes from the element's pool for this button. A null result, from no element
        // or an empty pool, skips the cast.
        GameObject _GObj = FindUseSkill(_type);
        if (_GObj == null)   return;
        _GObj.transform.position = SkillBatchPos(_type);
        Player_Skill _CS = _GObj.GetComponent<Player_Skill>();
        // Area skills get the player's current yaw and size 0.
        _CS.Order(Trans_this.eulerAngles.y, 0);
    }

    GameObject FindUseSkill(UIBtnType _type)
    {
        // An element outside the three cases gives null, so UseSkillCenter does nothing.
        switch (CharSkillType)
        {
            case UISkillType.Skill_Fire:
                return TypeOfSkill_Fire(_type);
            case UISkillType.Skill_Ice:
                return TypeOfSkill_Ice(_type);
            case UISkillType.Skill_Lighting:     
                return TypeOfSkill_Lightning(_type);
            default:
                return null;
        }
    }

    GameObject TypeOfSkill_Fire(UIBtnType _type)
    {
        switch (_type)
        {
            case UIBtnType.Skill_no1:
                return Pool_skills[(int)SkillName.Fire_UseWindow2].Newitem();
            case UIBtnType.Skill_no2:
                return Pool_skills[(int)SkillName.Fire_UseWindow3].Newitem();
            case UIBtnType.Fever:      
                return Pool_skills[(int)SkillName.Fire_UseWindow4].Newitem();
        }
        return null;
    }
    GameObject TypeOfSkill_Ice(UIBtnType _type)
    {
        switch (_type)
        {
            case UIBtnType.Skill_no1:
                return Pool_skills[(int)SkillName.Ice_UseWindow2].Newitem();
            case UIBtnType.Skill_no2:
                return Pool_skills[(int)SkillName.Ice_UseWindow3].Newitem();
            case UIBtnType.Fever:
                return Pool_skills[(int)SkillName.Ice_UseWindow4].Newitem();
        }
        return null;
    }
    GameObject TypeOfSkill_Lightning(UIBtnType _type)
    {
        switch (_type)
        {
            case UIBtnType.Skill_no1:
                return Pool_skills[(int)SkillName.Lightning_UseWindow2].Newitem();
            case UIBtnType.Skill_no2:
                return Pool_skills[(int)SkillName.Lightning_UseWindow3].Newitem();
            case UIBtnType.Fever:
                return Pool_skills[(int)SkillName.Lightning_UseWindow4].Newitem();
        }
        return null;
    }

    /* 스킬 객체가 발생 될 위치,  현재 AoE 스킬에 대한 위치 */
    Vector3 SkillBatchPos(UIBtnType _type)
    {
        // Skill_no1 uses the fire-wall point. Skill_no2 and Fever appear 0.3 above the player's
        // position, and any other button gives Vector3.zero.
        switch (_type)
        {
            case UIBtnType.Skill_no1:
                return Trans_skillFireWallPoint.position;
            case UIBtnType.Fever:
                return Trans_this.position + (Vector3.up * 0.3f);
            case UIBtnType.Skill_no2:
                return Trans_this.position + (Vector3.up * 0.3f);
        }
        return Vector3.zero;
    }

    /* 타운에서의 이미지 변경 */
    public void Set_SkillType_CharImage(UISkillType _type)
    {
        // An element outside the three cases keeps index 0.
        int _num = 0;

        switch (_type)
        {
            case UISkillType.Skill_Fire:
                _num = 0;
                break;
            case UISkillType.Skill_Ice:
                _num = 1;
                break;
            case UISkillType.Skill_Lighting:
                _num = 2;
                break;
        }

        // Texture_CharImage and Trans_CharImage_Weapon need at least three entries. Afterwards
        // exactly one weapon model is active.
        Mat_CharImage.mainTexture = Texture_CharImage[_num];
        Trans_CharImage_Weapon[_num].gameObject.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            if (i != _num)
            {
                Trans_CharImage_Weapon[i].gameObject.SetActive(false);
            }
        }
    }

    void LateUpdate()
    {
        /* test for earn jewel cost */
        if (Input.GetKeyDown(KeyCode.Z))
        {
            JewelShopManager.AddJewel(10);
        }
        /* test for invincible mode */        
        if (Input.GetKeyDown(KeyCode.X))
        {
            CS_uiManager.Invincible = true;
        }
    }

    #region 캐릭터에 대한 테그 제어 부분
    void HitEvent()
    {
        // Clearing is_hit lets joystick movement translate the player again.
        if (Anim_this.GetBool("is_hit"))     Anim_this.SetBool("is_hit", false);
    }
    /* 몬스터 객체에서 이벤트 신호 받음 */
    public void HitAction()
    {
        // Dead players ignore hits.
        if (!is_play)     return;
        // The sound plays only when is_hit switches on, so repeated hits during one hit animation
        // play it once. An active hit also cancels the idle effect in FixedUpdate.
        if (!Anim_this.GetBool("is_hit"))     {
            Anim_this.SetBool("is_hit", true);
            CS_soundManager.SoundCenter(AudioStateType.Effect_P_Hit);
        }
    }

    /* 카메라 흔들림 사용 */
    public void Action_CamShake()
    {
        if (!is_play)     return;

        /* 피격을 당했을 때 화면 흔들림 효과 */
        CS_playerCam.StartUpDownShake(0.5f);
        // A hit gives a short shake: 0.5 up-down and 0.6 side to side.
        CS_playerCam.StartLeftRightShake(0.6f);
    }
    /* 보스의 강력한 포효 (화면 간혈적 흔들림 이벤트) */
    public void Action_BossEffect()
    {
        if (!is_play)     return;

        // The boss effect uses much longer values, 3.0 and 3.2.
        CS_playerCam.StartUpDownShake(3.0f);
        CS_playerCam.StartLeftRightShake(3.2f);
    }

    /* 사망 , 리스폰 처리 */
    public void PlayerState(bool is_state)
    {
        // is_play is set first, so every handler sees the new state before the revival or death
        // steps run.
        is_play = is_state;
        if (is_play)       PlayerState_Revival();
        else           PlayerState_Die();
    }

    /* 죽었을 때 이벤트 */
    void PlayerState_Die()
    {
        // The collider stays off while dead, and PlayerState_Revival switches it back on.
        if (BoxCollider_this.enabled)       BoxCollider_this.enabled = false;

        Anim_this.SetFloat("f_speed", 0.0f);
        Anim_this.SetBool("is_die", true);
        Anim_this.SetBool("is_backwalk", false);
        // Each death adds one to DeathCount. The buff manager is found by tag on first use and
        // then kept.
        CS_uiManager.DeathCount++;
        if (CS_useBuffManager == null)
        {
            CS_useBuffManager = GameObject.FindWithTag("BuffViewManager").GetComponent<UseBuffManager>();
        }
        CS_useBuffManager.DieEffect_BuffInit();
    }

    void PlayerEvent_Die()
    {
        // Switches to the death music and opens the death pause screen, after resetting the UI
        // windows.
        CS_soundManager.SoundCenter(AudioStateType.BGM_Death);
        CS_uiManager.UIWindow_Init();
        CS_uiManager.PauseCenter(UIPauseType.State_Die);
    }

    /* 부활 시켜주는 이벤트 */
    void PlayerState_Revival()
    {
        // Restores the collider, leaves the die animation and plays the revival sound before
        // granting invincibility.
        if (!BoxCollider_this.enabled)      BoxCollider_this.enabled = true;

        Anim_this.SetBool("is_die", false);

        /* 부활 사운드 */
        CS_soundManager.RevivalSound();

        CS_uiManager.UIWindow_Init();

        /* 부활 후 일정시간 무적 효과 부여 */
        StartCoroutine(Revival_InvencibleEffect());
    }

    /* 플레이어 부활 후 무적 부여 타이머 구현부! */
    IEnumerator Revival_InvencibleEffect()
    {
        // Invincibility lasts 5 s of frame time. Dying again ends it early, and Invincible is
        // cleared whichever way the loop exits.
        CS_uiManager.Invincible = true;
        float _f_time = 5;
        
        while (is_play)
        {
            _f_time -= Time.deltaTime;
            yield return null;
            if (_f_time <= 0)
            {
                break;
            }
        }
        CS_uiManager.Invincible = false;
    }
    #endregion

    public void newGameScene()
    {
        MoveScene(SceneType.Home_Town, true);
    }

    void LastSceneIndexSave(SceneType _type)
    {
        // Maps each regular Enter scene to a progress index from 0 to 11, four per area. Boss
        // scenes and unlisted types keep 0.
        int _nextNum = 0;
        switch(_type)
        {
            case SceneType.Level_0_1_cave_Enter:                    _nextNum = 0;          break;            
            case SceneType.Level_0_2_cave_Enter:                    _nextNum = 1;          break;
            case SceneType.Level_0_3_cave_Enter:                    _nextNum = 2;          break;
            case SceneType.Level_0_4_cave_Enter:                    _nextNum = 3;          break;
            case SceneType.Level_0_5_caveBoss_Enter:       break;              

            case SceneType.Level_1_1_catacomb_Enter:           _nextNum = 4;          break;
            case SceneType.Level_1_2_catacomb_Enter:           _nextNum = 5;          break;                
            case SceneType.Level_1_3_catacomb_Enter:           _nextNum = 6;          break;
            case SceneType.Level_1_4_catacomb_Enter:           _nextNum = 7;          break;
            case SceneType.Level_1_5_catacombBoss_Enter:        break;                

            case SceneType.Level_2_1_dungeon_Enter:                _nextNum = 8;          break;
            case SceneType.Level_2_2_dungeon_Enter:                _nextNum = 9;          break;
            case SceneType.Level_2_3_dungeon_Enter:                _nextNum = 10;         break;
            case SceneType.Level_2_4_dungeon_Enter:                _nextNum = 11;         break;
            case SceneType.Level_2_5_dungeonBoss_Enter:    break;                
        }

        int _cur = CS_uiManager.LastHaveSeen;
        // Progress only ever rises. Entering Level_1_2 gives 5, which is stored only if
        // LastHaveSeen is below 5.
        if (_nextNum > _cur)      CS_uiManager.LastHaveSeen = _nextNum;
    }

    public void MoveScene(SceneType _type, bool is_newGame)
    {
        // Hides the boss HP bar before leaving the scene.
        if (CS_uiManager.BossHPBarState)         CS_uiManager.BossHPBarCenter(false);

        if (Cam_main == null)     Cam_main = Camera.main;
        // The main camera stays off until Loading finishes.
        if (Cam_main != null)     Cam_main.enabled = false;

        /* 일정 이상의 스테이지에 도달하였는 가 를 판단해준다. */
        if( _type != SceneType.GoTitle && _type != SceneType.Home_Town && _type != SceneType.EventDungeon)
        {
            // Compares the SceneType value with the stored progress index. Only then does
            // LastSceneIndexSave decide whether to raise the index.
            if (_type > (SceneType)CS_uiManager.LastHaveSeen)
            {
                LastSceneIndexSave(_type);                
            }
        }

        CS_uiManager.UIWindow_Init();
        SceneTypePrev = _type;

        // A new game revives the player before loading.
        if (is_newGame)         PlayerState(is_newGame);

        CS_uiManager.LoadingPage(true);
        // Every pool is cleared so that no skill objects carry over into the next scene.
        for (int i = 0; i < Pool_skills.Length; i++) {
            Pool_skills[i].Clear();
        }

        // For any type not listed, Str_name stays null and the position stays at zero.
        string Str_name = null;
        Vector3 Vec3_pos = Vector3.zero;

        switch(_type)
        {
            // Each case pairs a scene name with the spawn position that Loading assigns after the
            // scene loads.
            case SceneType.GoTitle:                                   Str_name = "Title_select";
                Vec3_pos = new Vector3(12.0f, 0.0f, -0.1f);     break;

            case SceneType.Home_Town:                                Str_name = "Town";
                Vec3_pos = new Vector3(35,    0.0f,    -7.4f);       break;
                
            case SceneType.Level_0_1_cave_Enter:                Str_name = "cave1";
                Vec3_pos = new Vector3( 13.0f,     0.0f,   -1.0f);            break;

            case SceneType.Level_0_1_cave_Finish:               Str_name = "cave1";
                Vec3_pos = new Vector3(200.0f, 0.0f, -10.0f);            break;
                
            case SceneType.Level_0_2_cave_Enter:                Str_name = "cave2";
                Vec3_pos = new Vector3(12.0f, 0.0f, 1.0f);              break;
                
            case SceneType.Level_0_2_cave_Finish:               Str_name = "cave2";
                Vec3_pos = new Vector3(-5.22f, 0.0f, 234);              break;
                
            case SceneType.Level_0_3_cave_Enter:                Str_name = "cave3";
                Vec3_pos = new Vector3(15.0f, 0.0f, 0.0f);        break;
                
            case SceneType.Level_0_3_cave_Finish:               Str_name = "cave3";
                Vec3_pos = new Vector3(158.0f, 0.0f, 86.0f);         break;
                
            case SceneType.Level_0_4_cave_Enter:                Str_name = "cave4";
                Vec3_pos = new Vector3(13.0f,     0.0f,   0.0f);            break;
                
            case SceneType.Level_0_4_cave_Finish:               Str_name = "cave4";
                Vec3_pos = new Vector3(215.0f, 0.0f, 0.0f);            break;
                
            case SceneType.Level_0_5_caveBoss_Enter:         Str_name = "cave_boss";
                Vec3_pos = new Vector3(14.0f, 0.0f, 0.0f);            break;

            case SceneType.Level_1_1_catacomb_Enter:       Str_name = "catacomb1";
                Vec3_pos = new Vector3( -54,     5,   -34.5f);            break;
                
            case SceneType.Level_1_1_catacomb_Finish:      Str_name = "catacomb1";
                Vec3_pos = new Vector3(61.86f, 5, 28.67f);            break;
                
            case SceneType.Level_1_2_catacomb_Enter:       Str_name = "catacomb2";
                Vec3_pos = new Vector3(-100.78f, 30.99f, -80.09f);              break;
                
            case SceneType.Level_1_2_catacomb_Finish:      Str_name = "catacomb2";
                Vec3_pos = new Vector3(-9.38f, 32.33f, -99.93f);              break;
                
            case SceneType.Level_1_3_catacomb_Enter:       Str_name = "catacomb3";
                Vec3_pos = new Vector3(-58.08f,     -2.143f,   1.939f);            break;
                
            case SceneType.Level_1_3_catacomb_Finish:      Str_name = "catacomb3";
                Vec3_pos = new Vector3(32.2f, -1.24f, -87.9f);            break;
                
            case SceneType.Level_1_4_catacomb_Enter:       Str_name = "catacomb4";
                Vec3_pos = new Vector3(-5.0f,     1.38f,   2.74f);            break;
                
            case SceneType.Level_1_4_catacomb_Finish:     Str_name = "catacomb4";
                Vec3_pos = new Vector3(151.0f, 2.44f, -90.28f);            break;
                
            case SceneType.Level_1_5_catacombBoss_Enter:   Str_name = "catacomb_boss";
                Vec3_pos = new Vector3(12.98f, 1.86f, 0.0f);           break;
                
            case SceneType.Level_2_1_dungeon_Enter:              Str_name = "dungeon1";
                Vec3_pos = new Vector3(-2.0f,     0,   0.7f);            break;
                
            case SceneType.Level_2_1_dungeon_Finish:             Str_name = "dungeon1";
                Vec3_pos = new Vector3(90.96f, 0, 12.9f);      break;
                
            case SceneType.Level_2_2_dungeon_Enter:              Str_name = "dungeon2";
                Vec3_pos = new Vector3(11.22f, 2, 0.0f);           break;
                
            case SceneType.Level_2_2_dungeon_Finish:            Str_name = "dungeon2";
                Vec3_pos = new Vector3(79.87f, 1.0f, -30.08f);              break;
                
            case SceneType.Level_2_3_dungeon_Enter:              Str_name = "dungeon3";
                Vec3_pos = new Vector3(1.93f,     6,   -0.3f);            break;
                
            case SceneType.Level_2_3_dungeon_Finish:            Str_name = "dungeon3";
                Vec3_pos = new Vector3(84.7f, 0.0f, -48.0f);            break;
                
            case SceneType.Level_2_4_dungeon_Enter:            Str_name = "dungeon4";
                Vec3_pos = new Vector3(13.0f, 1.0f, 0.0f);            break;
                
            case SceneType.Level_2_4_dungeon_Finish:         Str_name = "dungeon4";
                Vec3_pos = new Vector3(102.0f, 1.5f, -40.0f);            break;
                
            case SceneType.Level_2_5_dungeonBoss_Enter:     Str_name = "Dungeon_boss";
                Vec3_pos = new Vector3(11.57f, 1.0f, 0.0f);           break;
                
            case SceneType.EventDungeon:                             Str_name = "tomb";
                Vec3_pos = new Vector3(-4.29f, 17.0f, 0.16f);           break;

        }
        // The rest of the transition runs as a coroutine over several frames.
        StartCoroutine(Loading(Str_name, Vec3_pos, is_newGame, _type));
    }

    void GOTitle()
    {
        // Finds the same managers as Start when they are not yet set, then deactivates them, the
        // move joystick and the player itself.
        if (CS_playerCam == null) {
            CS_playerCam = GameObject.FindWithTag("PlayerCam").GetComponent<AttachCam>();
        }
        if (CS_uiManager == null) {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        if (CS_soundManager == null) {
            CS_soundManager = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
        }
        if (CS_spawnManager == null) {
            CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }

        GameObject _joyStick = GameObject.FindWithTag("JoyStick_move");
        // The UI root is two levels above the UIManager's transform.
        GameObject _uiManagerParent = CS_uiManager.transform.parent.parent.gameObject;


        CS_playerCam.gameObject.SetActive(false);
        _uiManagerParent.SetActive(false);
        CS_soundManager.gameObject.SetActive(false);
        CS_spawnManager.gameObject.SetActive(false);
        _joyStick.SetActive(false);
        Trans_this.gameObject.SetActive(false);
    }


    IEnumerator Loading(string Str_name, Vector3 Vec3_pos, bool is_newGame, SceneType _type)
    {
        /* 로딩끝나고 오류해결 */
        NavMeshAgent_this.enabled = false;

        // The order matters: spawned objects are cleared before the scene loads, and the player is
        // placed before the agent comes back on. The camera returns only after a further 1 s wait.
        CS_soundManager.SoundCenter(AudioStateType.Effect_GateWay);

        yield return StartCoroutine(CS_spawnManager.AllClear());

        /* 씬 불러옴 */
        yield return StartCoroutine(CS_loadingPage.Loading(Str_name));

        /* 씬 시작시 위치조절 */
        if (Trans_this.localPosition != Vec3_pos)
        {
            // Set while the agent is off, so the agent is re-enabled at the new spot.
            Trans_this.localPosition = Vec3_pos;
        }

        NavMeshAgent_this.enabled = true;
        yield return new WaitForSeconds(1.0f);

        if (Cam_main != null)     Cam_main.enabled = true;
        CS_loadingPage.Init();
        CS_uiManager.LoadingPage(false);

        // The title scene stops here. It switches off the super manager's settings if that manager
        // is found and resets every UI window, with no music or floor display.
        if (Str_name == "Title_select")
        {
            if (CS_superManager == null)
            {
                GameObject _GObj_temp = GameObject.FindWithTag("SuperManager");
                if (_GObj_temp != null)      CS_superManager = _GObj_temp.GetComponent<PlayerInfo>();
            }
            if (CS_superManager != null)         CS_superManager.SettingData_Enable(false);

            CS_uiManager.UINPCWIndow_Init();
            CS_uiManager.UIWindowOther_Init();
            CS_uiManager.UIWindow_Init();
            CS_uiManager.EventDungeon_Init();
            yield break;
        }

        // Waits one frame before choosing music and showing the floor.
        yield return null;
        switch (_type)
        {
            case SceneType.Home_Town:                     CS_soundManager.SoundCenter(AudioStateType.BGM_Town);                    break;

            case SceneType.Level_0_1_cave_Enter:     
            case SceneType.Level_0_2_cave_Enter:
            case SceneType.Level_0_3_cave_Enter:
            case SceneType.Level_0_4_cave_Enter:
            case SceneType.Level_0_1_cave_Finish:       
            case SceneType.Level_0_2_cave_Finish:
            case SceneType.Level_0_3_cave_Finish:
            case SceneType.Level_0_4_cave_Finish:                CS_soundManager.SoundCenter(AudioStateType.BGM_Cave);                     break;
            
            case SceneType.Level_1_1_catacomb_Enter:
            case SceneType.Level_1_2_catacomb_Enter:
            case SceneType.Level_1_3_catacomb_Enter:
            case SceneType.Level_1_4_catacomb_Enter:
            case SceneType.Level_1_1_catacomb_Finish:
            case SceneType.Level_1_2_catacomb_Finish:
            case SceneType.Level_1_3_catacomb_Finish:
            case SceneType.Level_1_4_catacomb_Finish:     CS_soundManager.SoundCenter(AudioStateType.BGM_Catacomb);                  break;
            
            case SceneType.Level_0_5_caveBoss_Enter: 
            case SceneType.Level_1_5_catacombBoss_Enter:  
            case SceneType.Level_2_5_dungeonBoss_Enter:          CS_soundManager.SoundCenter(AudioStateType.BGM_Boss);             break;
            
            case SceneType.Level_2_1_dungeon_Enter:
            case SceneType.Level_2_2_dungeon_Enter:
            case SceneType.Level_2_3_dungeon_Enter:
            case SceneType.Level_2_4_dungeon_Enter:
            case SceneType.Level_2_1_dungeon_Finish:
            case SceneType.Level_2_2_dungeon_Finish:
            case SceneType.Level_2_3_dungeon_Finish:
            case SceneType.Level_2_4_dungeon_Finish:         CS_soundManager.SoundCenter(AudioStateType.BGM_Dungeon);                    break;
        }

        // The floor display appears only for regular dungeon levels. The town, the event dungeon
        // and boss scenes skip it, and GoTitle has already returned.
        if(_type != SceneType.Home_Town && _type != SceneType.EventDungeon &&
            _type != SceneType.Level_0_5_caveBoss_Enter && 
            _type != SceneType.Level_1_5_catacombBoss_Enter && 
            _type != SceneType.Level_2_5_dungeonBoss_Enter)
        {
            CS_uiManager.View_dungeonFloor(_type);
        }

    }

    public void Set_MoveSpeed(float f_addValue)
    {
        // With the base of 3.5 and f_addValue 0.2, the speed is 3.5 + 0.7 = 4.2, and the agent
        // uses the same speed.
        f_moveSpeed = f_moveSpeedBase + (f_moveSpeedBase * f_addValue);
        NavMeshAgent_this.speed = f_moveSpeed;
    }

    public void Set_FastCast(float f_addValue)
    {
        float _f_addValue = 0.0f;
        // Maps the passive fast-cast level to a multiplier. Levels 0 and 1 share 1.01, while level
        // 7 and any unlisted value get 1.30.
        switch(CS_uiManager.Require_SkillUpgradeList(UISkillType.Passive_fastcast))
        {
            case 0:
            case 1:         _f_addValue = 1.01f;         break;
            case 2:         _f_addValue = 1.02f;         break;
            case 3:         _f_addValue = 1.05f;         break;
            case 4:         _f_addValue = 1.06f;         break;
            case 5:         _f_addValue = 1.08f;       break;
            case 6:         _f_addValue = 1.10f;       break;
            case 7:
            default:      _f_addValue = 1.30f;        break;
        }

        // The caller's bonus is added to the multiplier: level 3 with f_addValue 0.1 gives 1.05 +
        // 0.1 = 1.15 for f_skill_1_speed.
        Anim_this.SetFloat("f_skill_1_speed", f_addValue + _f_addValue);        
    }

    /* 캐릭터 레벨업에 대한 효과 */
    public void CharLVUP_Effect()
    {
        CS_soundManager.SoundCenter(AudioStateType.Effect_CharLVUp);
        // A new effect is instantiated on each level-up instead of coming from a pool, and it is
        // attached at the player's origin.
        Transform tParent = (Transform)Instantiate(Trans_lvupEffect);
        tParent.parent = transform;
        tParent.localPosition = Vector3.zero;
    }

    void OnParticleCollision(GameObject other)
    {
        // Boss breath deals damage on every particle collision, with no lockout.
        if (other.CompareTag("KnightBoss_Breath"))
        {
            CS_uiManager.EnemyDamage(SpawnList.Enemy_BossKnight, EnemyClass.EClass_Hard);
        }
        else if(!is_poisonJet)
        {
            if (other.CompareTag("Enemy"))
            {
                // After one poison jet hit, further Enemy particle collisions are ignored until
                // PoisonJet clears the flag 0.5 s later.
                is_poisonJet = true;
                other.GetComponent<Enemy_Attack>().PlayerHit_PoisonJet();
                StartCoroutine(PoisonJet());
            }
        }
    }

    public bool is_poisonJet = false;

    IEnumerator PoisonJet()
    {
        yield return new WaitForSeconds(0.5f);
        is_poisonJet = false;
    }

    public void EventDungeonFail()
    {
        // Only the spawned objects are cleared; the player's state is left as it is.
        StartCoroutine(EventDungeonFail_Clear());
    }

    IEnumerator EventDungeonFail_Clear()
    {
        yield return StartCoroutine(CS_spawnManager.AllClear());
        yield return null;
    }

}
