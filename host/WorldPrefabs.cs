// The player (with the joysticks), SoundCenter, SpawnCenter with every pooled prefab, and the camera rig.
// Pooled prefabs are saved inactive: they wake when their pool hands them out (SpawnManager makes its pools
// before the UI root and the player exist, which their Awake looks up).
// Touches: the player's body is solid; skills, enemy attacks, boxes and traps are triggers, except the effects
// whose hits the code takes as particle collisions (base-2 skills, skill 1, poison jet, knight's breath).
using UnityEngine;
using Skill = Root_Common.SkillName;
using Weapon = Enemy_NavMeshMove.EnemyWeaponType;

/// <summary>
/// Builds the game's long-lived prefab objects in code and hands each one back as a Transform: the
/// player, the sound center, the camera rig and the spawn center. Each public method makes a root
/// with Build.Prefab, adds Dont_Destroy and the component that drives it, and then fills that
/// component's fields with child objects or with inactive pooled prefabs made through Pooled.
/// Enemy, Attack, Knight and BossBox build the pooled objects that SpawnCenter stores, and
/// SkillPrefab builds the fifteen skill effects. The only shared state is the static Str_skillNames
/// table, which SkillPrefab indexes by SkillName value.
/// </summary>
public static class WorldPrefabs
{
    /// <summary>
    /// Shorthand constructor that keeps the many offset and size literals below on one line.
    /// </summary>
    static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

    #region 플레이어

    public static Transform Player()
    {
        GameObject g = Build.Prefab("Player", "Player_");
        g.AddComponent<Dont_Destroy>();
        // A 2-high box centred at y = 1 spans y = 0 to 2, so the player's collider stands on its
        // pivot instead of sinking half into the floor.
        Build.Box(g, V(0.8f, 2, 0.8f), false).center = Vector3.up;
        g.AddComponent<NavMeshAgent>();
        Animator a = g.AddComponent<Animator>();
        // Each Build.State call pairs an Animator parameter name with a clip, and the last string
        // given to Build.Clip names the player method tied to that clip. The parameter names and
        // method names must match what PlayerControl sets and defines, exactly as written,
        // including the "Tis_" prefix.
        Build.State(a, "is_attack", Build.Clip("attack", 0.3f, false, "Use_baseSkill"));
        Build.State(a, "is_attack_2", Build.Clip("attack_2", 0.3f, false, "Use_baseSkill_2"));
        Build.State(a, "Tis_skill_1", Build.Clip("skill_1", 0.5f, false, "UseSkill_1"));
        Build.State(a, "Tis_skill_2", Build.Clip("skill_2", 0.5f, false, "UseSkill_2"));
        Build.State(a, "Tis_fever", Build.Clip("fever", 0.8f, false, "UseFeverSkill"));
        Build.State(a, "is_hit", Build.Clip("hit", 0.3f, false, "HitEvent"));
        Build.State(a, "is_die", Build.Clip("die", 1.5f, false, "PlayerEvent_Die"));

        // The Animator is added before PlayerControl so that its reference can be handed over at
        // once on the next lines.
        PlayerControl p = g.AddComponent<PlayerControl>();
        g.AddComponent<ItemEffect>();
        p.Anim_this = a;
        /* 0 : 얼음 3갈래, 1 / 2 : 불 2발, 3 : 손앞 (기본 2 스킬) */
        p.Trans_skillFirePoint = new Transform[] {
            Build.Obj("FirePoint_0", g, V(0, 1, 0.8f)).transform, Build.Obj("FirePoint_1", g, V(-0.3f, 1, 0.8f)).transform,
            Build.Obj("FirePoint_2", g, V(0.3f, 1, 0.8f)).transform, Build.Obj("FirePoint_3", g, V(0, 1, 0.5f)).transform };
        // Sits at ground level (y = 0), 3 units in front of the player, unlike the fire points,
        // which sit at chest height.
        p.Trans_skillFireWallPoint = Build.Obj("FireWallPoint", g, V(0, 0, 3)).transform;
        // The returned array follows SkillName order, 15 entries, one per skill.
        p.Trans_skills = Skills();

        GameObject lvup = Build.Prefab("LvUpEffect");
        lvup.AddComponent<ParticleSystem>().duration = 1.5f;
        p.Trans_lvupEffect = lvup.transform;
        // Both arrays have three slots in Str_class order: 0 Fire, 1 Ice, 2 Lightning. Each slot
        // gets a child weapon anchor and a 1×1 texture named "char_" plus the class, for example
        // char_Ice.
        p.Trans_CharImage_Weapon = new Transform[3];
        p.Texture_CharImage = new Texture[3];
        string[] Str_class = { "Fire", "Ice", "Lightning" };
        for (int i = 0; i < 3; i++)
        {
            p.Trans_CharImage_Weapon[i] = Build.Obj("Weapon_" + Str_class[i], g).transform;
            p.Texture_CharImage[i] = new Texture2D(1, 1);
            p.Texture_CharImage[i].name = "char_" + Str_class[i];
        }
        p.Mat_CharImage = Build.Mat("char_image");

        /* 조이스틱 : 플레이어의 비공개 메서드를 이름으로 부른다 */
        GameObject sticks = Build.Obj("JoyStick", g, "JoyStick_move");
        // The left stick and the right stick each send their own pair of message names. Renaming
        // either player method breaks the stick silently, because nothing checks these strings
        // when the code is built.
        Stick("JoyStick_L", sticks, g, "LeftJoystick_OnMove", "LeftJoystick_OnMoveEnd");
        Stick("JoyStick_R", sticks, g, "On_JoystickMove", "On_JoystickMoveEnd");
        return g.transform;
    }

    /// <summary>
    /// Makes one stick as a child tagged with its own name. It points the stick at the player
    /// object, so the move and move-end messages are sent by name to components on that object.
    /// </summary>
    static void Stick(string name, GameObject parent, GameObject receiver, string move, string moveEnd)
    {
        EasyJoystick j = Build.Obj(name, parent, name).AddComponent<EasyJoystick>();
        j.receiver = receiver;
        j.moveMessage = move;
        j.moveEndMessage = moveEnd;
    }

    /* SkillName 순서 15개 : 공(발사체), 기본 2(손앞 원뿔, 누르는 동안), 스킬 1(벽), 스킬 2(둘레), 피버(넓은 둘레) */
    static Transform[] Skills()
    {
        // Worked sizes: the cone box is 4 deep and is centred at front z = 2, so it covers z = 0
        // to 4 ahead of the caster. The wall, ring and storm boxes are 2 high and centred at y =
        // 1, so they cover y = 0 to 2.
        Vector3 ball = V(0.5f, 0.5f, 0.5f), cone = V(1.5f, 1.5f, 4), wall = V(4, 2, 1), ring = V(6, 2, 6), storm = V(10, 2, 10);
        Vector3 front = V(0, 0, 2), up = Vector3.up;
        // Durations rise with the skill tier: 1 for the ball and cone, 3 for the wall, 2 for the
        // ring, and 5 for the storm (5.5 for the thunderstorm). Only the ball, cone and storm
        // loop. Only the cone and wall rows pass true for the particle hit. Lightning passes a
        // zero size, so it gets no box at all.
        return new Transform[] {
            SkillPrefab(Skill.FireBall, 1, true, ball, Vector3.zero, false),
            SkillPrefab(Skill.FireInferno, 1, true, cone, front, true),
            SkillPrefab(Skill.FireWall, 3, false, wall, up, true),
            SkillPrefab(Skill.FireRingOfFire, 2, false, ring, up, false),
            SkillPrefab(Skill.FireMeteor, 5, true, storm, up, false),
            SkillPrefab(Skill.IceBall, 1, true, ball, Vector3.zero, false),
            SkillPrefab(Skill.IceFrost, 1, true, cone, front, true),
            SkillPrefab(Skill.IceFreezing, 3, false, wall, up, true),
            SkillPrefab(Skill.IceBlast, 2, false, ring, up, false),
            SkillPrefab(Skill.IceBlizzard, 5, true, storm, up, false),
            SkillPrefab(Skill.Lightning, 1, true, Vector3.zero, Vector3.zero, false),
            SkillPrefab(Skill.LightningArrow, 1, true, ball, Vector3.zero, false),
            SkillPrefab(Skill.LightningConfuse, 3, false, wall, up, true),
            SkillPrefab(Skill.LightningNova, 2, false, ring, up, false),
            SkillPrefab(Skill.LightningThunderstorm, 5.5f, true, storm, up, false) };
    }

    /* 별칭(*_UseWindowN)이 같은 값이라 이름은 따로 */
    static readonly string[] Str_skillNames = {
        "FireBall", "FireInferno", "FireWall", "FireRingOfFire", "FireMeteor", "IceBall", "IceFrost", "IceFreezing", "IceBlast", "IceBlizzard",
        "Lightning", "LightningArrow", "LightningConfuse", "LightningNova", "LightningThunderstorm" };

    /// <summary>
    /// The name comes from Str_skillNames[(int)type], so that table and the SkillName values must
    /// stay in the same order. The object is pooled under the "PlayerSkill" tag.
    /// </summary>
    static Transform SkillPrefab(Skill type, float duration, bool loop, Vector3 size, Vector3 center, bool is_particleHit)
    {
        GameObject g = Pooled(Str_skillNames[(int)type], "PlayerSkill");
        ParticleSystem ps = g.AddComponent<ParticleSystem>();
        ps.duration = duration;
        ps.loop = loop;
        // Collision messages are switched on only for effects whose hits come from particle
        // collisions. The box on the next line then receives !is_particleHit, which gives those
        // effects a non-trigger box and every other effect a trigger box.
        ps.sendCollisionMessages = is_particleHit;
        // A zero size is the signal for "no collider". Only Lightning takes this path, and it
        // relies on its ray end point.
        if (size != Vector3.zero)     Build.Box(g, size, !is_particleHit).center = center;
        Player_Skill s = g.AddComponent<Player_Skill>();
        s.Skill_Type = type;
        /* 번개 : 레이 끝점 */
        if (type == Skill.Lightning)     s.Trans_lightningPoint = Build.Obj("LightningPoint", g).transform;
        return g.transform;
    }

    #endregion

    #region 사운드, 카메라

    /* Audio_list : AudioStateType 순서대로 빈 클립 (BGM 60초, 효과음 0.5초) */
    public static Transform SoundCenter()
    {
        GameObject g = Build.Prefab("SoundCenter", "SoundCenter");
        g.AddComponent<Dont_Destroy>();
        g.AddComponent<AudioSource>();
        SoundManger s = g.AddComponent<SoundManger>();
        // Audio_list has one entry for each name in AudioStateType. Any name beginning with "BGM"
        // gets a 60-second clip, and every other name gets a 0.5-second clip.
        string[] Str_names = System.Enum.GetNames(typeof(Root_Common.AudioStateType));
        s.Audio_list = new AudioClip[Str_names.Length];
        for (int i = 0; i < Str_names.Length; i++)
            s.Audio_list[i] = Build.Sound(Str_names[i], Str_names[i].StartsWith("BGM") ? 60 : 0.5f);

        // The sound-effect prefab is pooled with no tag. It carries its own AudioSource, separate
        // from the center's source.
        GameObject e = Pooled("Sound_Effect");
        e.AddComponent<AudioSource>();
        e.AddComponent<Sound_Effect>();
        s.Trans_effect = e.transform;
        return g.transform;
    }

    /* 카메라는 돌지 않고 +X 를 본다 : 플레이어 뒤(-X) 위에서 내려다봄 */
    public static Transform PlayerCam()
    {
        GameObject g = Build.Prefab("PlayerCam", "PlayerCam");
        g.AddComponent<Dont_Destroy>();
        g.AddComponent<AttachCam>();
        // Local offset: 7 units behind along -X and 9 units up. With a 50° pitch, the line of
        // sight meets the ground about 9 / tan 50° ≈ 7.55 units ahead, which is roughly 0.55 units
        // past the rig's origin.
        GameObject c = Build.Obj("Main Camera", g, V(-7, 9, 0), "MainCamera");
        c.transform.localRotation = Quaternion.Euler(50, 90, 0);
        c.AddComponent<Camera>();
        c.AddComponent<Test_1Sample>();
        return g.transform;
    }

    #endregion

    #region 스폰 센터

    public static Transform SpawnCenter()
    {
        GameObject g = Build.Prefab("SpawnCenter", "SpawnCenter");
        g.AddComponent<Dont_Destroy>();
        SpawnManager s = g.AddComponent<SpawnManager>();

        /* 해골 풀(미라, 폭탄 포함) 1 배, 오크 90 배, 좀비 100 배 크기 : 자식은 그만큼 작게 */
        s.Trans_enemy = Enemy("Enemy_Skull", 1, true, 0.7f,
            Weapon.Hand_R, Weapon.Bow_L, Weapon.FireHand_L, Weapon.FireHand_R, Weapon.Skull_Sword, Weapon.Skull_Wand, Weapon.Mummy_Hand_L);
        // The orc is built with scale 1/90. With reach 1.2, its weapon box becomes V(0.6, 1, 1.2)
        // / 90 in local space, which a 90× root brings back to 0.6 × 1 × 1.2 world units.
        s.Trans_enemy_Orc_TypeA = Enemy("Enemy_Orc", 1 / 90f, true, 1.2f, Weapon.Hand_R, Weapon.Bow_L, Weapon.Orc_Mace, Weapon.Orc_Axe, Weapon.Orc_Wand);
        // Items are off for the zombie, so GObj_enemyItem is still sized to EnemyItemType, but
        // every entry stays null.
        s.Trans_enemy_Zombie_TypeA = Enemy("Enemy_Zombie", 1 / 100f, false, 0.8f, Weapon.Hand_R);

        /* Enemy_Attack.Order 는 이름으로 종류를 고른다 */
        s.Trans_enemy_Archer_Arrow = Attack("Skull_archer_arrow", "EnemyAttack", V(0.2f, 0.2f, 0.6f), Vector3.zero, false);
        s.Trans_enemy_Mage_FireBall = Attack("Skull_mage_fire_FireBall", "EnemyAttack", V(0.4f, 0.4f, 0.4f), Vector3.zero, false);
        // The poison jet is the only attack tagged "Enemy" and the only one taking particle hits.
        // Its box is 2 deep and centred at z = 1, so it covers z = 0 to 2 ahead.
        s.Trans_enemy_Attack_Poison = Attack("Enemy_Attack_Poison", "Enemy", V(0.6f, 0.6f, 2), V(0, 0, 1), true);
        s.Trans_enemy_PoisonTrap = Attack("Poison_trap", "EnemyAttack", V(2, 1, 2), Vector3.zero, false);
        s.Trans_enemyBoss_DarkBall = Attack("Enemy_DarkBall", "EnemyAttack", V(0.6f, 0.6f, 0.6f), Vector3.zero, false);
        s.Trans_enemyBoss_DarkWall = Attack("Enemy_DarkWall", "EnemyAttack", V(1, 3, 1), Vector3.zero, false);

        GameObject hit = Pooled("Hit_Fire");
        hit.AddComponent<ParticleSystem>().duration = 0.5f;
        hit.AddComponent<HitEffect>();
        s.Trans_hitFire = hit.transform;

        GameObject gold = Pooled("Gold");
        gold.AddComponent<Gold_viewDelay>();
        s.Trans_item_Gold = gold.transform;

        GameObject box = Pooled("DropItemBox", "DropItemBox");
        // A unit cube centred at y = 0.5 rests on the ground and spans y = 0 to 1.
        Build.Box(box, V(1, 1, 1)).center = V(0, 0.5f, 0);
        box.AddComponent<DropItemBox>();
        s.Trans_dropItemBox = box.transform;

        /* 상하 함정 : 첫 자식이 Enemy_Trap */
        GameObject trap = Pooled("Trap_UpDown");
        GameObject spike = Build.Obj("Trap", trap);
        // The spike has no tag. Its 2-unit box is centred on the child, and its one-second clip is
        // added without an event name.
        Build.Box(spike, V(2, 2, 2));
        spike.AddComponent<Animation>().clip = Build.Clip("trap_updown", 1, false);
        spike.AddComponent<Enemy_Trap>();
        s.Trans_enemy_Trap_UpDown = trap.transform;

        s.Trans_enemyBossKnight = Knight();
        s.Trans_bossDropItemBox_Normal = BossBox("BossDropItemBox_Normal");
        s.Trans_bossDropItemBox_Rare = BossBox("BossDropItemBox_Rare");
        s.Trans_bossDropItemBox_Epic = BossBox("BossDropItemBox_Epic");
        return g.transform;
    }

    /// <summary>
    /// Every pooled prefab is parented to Build.Assets and created inactive. Callers that leave out
    /// the tag pass null through to Build.Obj.
    /// </summary>
    static GameObject Pooled(string name, string tag = null)
    {
        return Build.Obj(name, Build.Assets, tag, false);
    }

    /* 공격은 끝까지 재생 (is_attack 은 한 프레임만 켜진다) : 소리, 발사, 독 분사 끝 */
    static Transform Enemy(string name, float f_childScale, bool is_items, float f_reach, params Weapon[] weapons)
    {
        GameObject g = Pooled(name, "Enemy");
        // The body box is a unit cube given false as the third argument, like the player's body.
        Build.Box(g, Vector3.one, false);
        g.AddComponent<NavMeshAgent>().stoppingDistance = 0.8f;
        Animator a = g.AddComponent<Animator>();
        AnimationClip attack = Build.Clip("attack", 0.45f, false, "EnemyEnd");
        // The attack clip lasts 0.45 s. The attack-animation call fires at 0.1 s, the fire call at
        // 0.2 s, and EnemyEnd comes through Build.Clip.
        Event(attack, 0.1f, "EnemyAttack_Animation");
        Event(attack, 0.2f, "EnemyFire");
        Build.State(a, "is_attack", attack);
        // This reads the state Build.State has just appended, so it must run before "is_hit" is
        // added. Otherwise the settings would land on the hit state.
        a.states[a.states.Count - 1].hasExitTime = true;
        /* 휘두르는 동안만 근접 무기가 닿는다 */
        a.states[a.states.Count - 1].colliders = System.Array.ConvertAll(weapons, w => w.ToString());
        Build.State(a, "is_hit", Build.Clip("hit", 0.3f, false, "HitEndPoint"));

        Enemy_NavMeshMove e = g.AddComponent<Enemy_NavMeshMove>();
        e.CS_explosion = Body(g, name);
        // Material order is stealth first, then normal.
        e.Test_Mat = new Material[] { Build.Mat("enemy_stealth"), Build.Mat("enemy_normal") };
        e.Tex_enemyList = new Texture2D[4];
        // Four textures named after the prefab, for example Enemy_Skull_0 to Enemy_Skull_3.
        for (int i = 0; i < 4; i++)
        {
            e.Tex_enemyList[i] = new Texture2D(1, 1);
            e.Tex_enemyList[i].name = name + "_" + i;
        }
        string[] Str_items = System.Enum.GetNames(typeof(Enemy_NavMeshMove.EnemyItemType));
        e.GObj_enemyItem = new GameObject[Str_items.Length];
        Material mat = Build.Mat(name + "_item");
        for (int i = 0; is_items && i < Str_items.Length; i++)
        {
            e.GObj_enemyItem[i] = Build.Obj(Str_items[i], g);
            e.GObj_enemyItem[i].AddComponent<SkinnedMeshRenderer>().sharedMaterial = mat;
        }

        /* 근접 무기 : 몸 가운데부터 앞으로 f_reach 까지 닿는 트리거, 플레이어에 닿으면 SubAttackCall
           (몸과 겹쳐야 번개 레이가 무기에 막히지 않고 몸에 닿는다) */
        e.Trans_enemyWeapon = new Transform[System.Enum.GetNames(typeof(Weapon)).Length];
        foreach (Weapon w in weapons)
        {
            GameObject o = Build.Obj(w.ToString(), g, "EnemyAttack");
            e.Trans_enemyWeapon[(int)w] = o.transform;
            // Only Hand_R, Skull_Sword, Orc_Mace, Orc_Axe and Mummy_Hand_L get a box. The bow,
            // fire hands and wands remain bare anchors tagged "EnemyAttack".
            if (w != Weapon.Hand_R && w != Weapon.Skull_Sword && w != Weapon.Orc_Mace && w != Weapon.Orc_Axe && w != Weapon.Mummy_Hand_L)     continue;
            BoxCollider c = Build.Box(o, V(0.6f, 1, f_reach) * f_childScale);
            // Skull example: with reach 0.7 and scale 1, the box is 0.6 × 1 × 0.7 centred at z =
            // 0.35, so it covers z = 0 to 0.7 from the body's centre.
            c.center = V(0, 1, f_reach / 2) * f_childScale;
            // The box starts disabled, so a pooled enemy does no contact damage until an attack
            // state turns it on.
            c.enabled = false;
            o.AddComponent<Enemy_Sub_ArmAttack>().Trans_root = g.transform;
        }
        // Attack points are ordered centre, left, right, at height 1 and 0.5 ahead, scaled like
        // the weapons.
        e.Trans_AttackPoints = new Transform[] {
            Build.Obj("AttackPoint_C", g, V(0, 1, 0.5f) * f_childScale).transform,
            Build.Obj("AttackPoint_L", g, V(-0.3f, 1, 0.5f) * f_childScale).transform,
            Build.Obj("AttackPoint_R", g, V(0.3f, 1, 0.5f) * f_childScale).transform };
        return g.transform;
    }

    /// <summary>
    /// Unity calls the event by this method name on the components of the object the clip animates.
    /// A misspelt name fails only at run time.
    /// </summary>
    static void Event(AnimationClip clip, float time, string function)
    {
        AnimationEvent ev = new AnimationEvent();
        ev.time = time;
        ev.functionName = function;
        clip.AddEvent(ev);
    }

    /* 몸 : 머티리얼을 Enemy 가 읽고, 죽으면 ExplosionLimit 가 감춘다 */
    static ExplosionLimit Body(GameObject enemy, string name)
    {
        // The renderer's material takes its name from the enemy. The returned ExplosionLimit is
        // what callers store in CS_explosion.
        GameObject b = Build.Obj("Body", enemy);
        b.AddComponent<SkinnedMeshRenderer>().sharedMaterial = Build.Mat(name);
        return b.AddComponent<ExplosionLimit>();
    }

    /// <summary>
    /// Unlike SkillPrefab, this always adds a box and leaves the particle duration at its default.
    /// The box gets !is_particleHit, matching the skill effects.
    /// </summary>
    static Transform Attack(string name, string tag, Vector3 size, Vector3 center, bool is_particleHit)
    {
        GameObject g = Pooled(name, tag);
        ParticleSystem ps = g.AddComponent<ParticleSystem>();
        ps.loop = true;
        ps.sendCollisionMessages = is_particleHit;
        Build.Box(g, size, !is_particleHit).center = center;
        g.AddComponent<Enemy_Attack>();
        return g.transform;
    }

    /* 기사 : 칼(근접 트리거), 불 숨결(입자 충돌), 지진 / 방패 / 버프 이펙트, 스킬 애니메이션 끝 이벤트 */
    static Transform Knight()
    {
        GameObject g = Pooled("Enemy_BossKnight", "Enemy");
        // A 3-high box centred at y = 1.5 covers y = 0 to 3. The stopping distance is 1.5 here,
        // against 0.8 for the smaller enemies.
        Build.Box(g, V(1.5f, 3, 1.5f), false).center = V(0, 1.5f, 0);
        g.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
        g.AddComponent<AudioSource>().loop = true;
        Animator a = g.AddComponent<Animator>();
        Build.State(a, "is_baseAttack", Build.Clip("baseAttack", 1, false, "BaseAttack_1"));
        Build.State(a, "is_SL_1_0", Build.Clip("link_1_0", 0.8f, false, "SkillLinker_1_0"));
        Build.State(a, "is_SL_1_1", Build.Clip("link_1_1", 0.8f, false, "SkillLinker_1_1"));
        Build.State(a, "is_SL_1_2", Build.Clip("link_1_2", 0.8f, false, "SkillLinker_1_2"));
        Build.State(a, "is_earthQuake", Build.Clip("earthQuake", 1.5f, false, "SkillEarthQuake"));
        Build.State(a, "is_shield", Build.Clip("shield", 1, false, "SkillShield"));
        Build.State(a, "is_buff", Build.Clip("buff", 1, false, "SkillBUff"));
        Build.State(a, "is_WhirlWind", Build.Clip("whirlWind", 1, true));
        // The whirlwind and fire-breath clips loop and are given no event name.
        Build.State(a, "is_fireBreath", Build.Clip("fireBreath", 1, true));
        /* 칼은 베는 동작 동안만 닿는다 */
        foreach (AnimatorState st in a.states)
            if (st.parameter == "is_baseAttack" || st.parameter.StartsWith("is_SL_") || st.parameter == "is_WhirlWind")     st.colliders = new string[] { "Sword" };

        Enemy_Boss_knight k = g.AddComponent<Enemy_Boss_knight>();
        k.CS_explosion = Body(g, "Enemy_BossKnight");
        // The breath starts inactive with its own tag. Its 4-deep box is centred at z = 3, so it
        // covers z = 1 to 5 ahead of the knight. The box receives false as its trigger flag
        // because the breath's hits are particle collisions.
        GameObject breath = Build.Obj("FireBreath", g, "KnightBoss_Breath", false);
        ParticleSystem ps = breath.AddComponent<ParticleSystem>();
        ps.loop = true;
        ps.sendCollisionMessages = true;
        ps.emissionRate = 2;
        Build.Box(breath, V(2, 2, 4), false).center = V(0, 1, 3);
        k.GObj_skillBreath = breath;
        k.GObj_skillEarthQuake = Effect("EarthQuake", g);
        k.GObj_shieldEffect = Effect("Shield", g);
        k.Gobj_buffEffect = Effect("Buff", g);

        GameObject sword = Build.Obj("Sword", g, "EnemyAttack");
        // Centred at z = 1.05, the 2.1-deep sword box runs from the knight's centre to 2.1 ahead.
        // Like the enemy weapons, it starts disabled.
        BoxCollider c = Build.Box(sword, V(1, 1, 2.1f));
        c.center = V(0, 1, 1.05f);
        c.enabled = false;
        sword.AddComponent<Enemy_Sub_ArmAttack>().Trans_root = g.transform;
        return g.transform;
    }

    /// <summary>
    /// Makes an inactive, untagged child with a looping particle system, ready for the knight to
    /// switch on.
    /// </summary>
    static GameObject Effect(string name, GameObject parent)
    {
        GameObject g = Build.Obj(name, parent, null, false);
        g.AddComponent<ParticleSystem>().loop = true;
        return g;
    }

    static Transform BossBox(string name)
    {
        GameObject g = Pooled(name, "DropItemBox");
        // A 1.5 cube centred at y = 0.75 rests on the ground. The Animator is added with no
        // states.
        Build.Box(g, V(1.5f, 1.5f, 1.5f)).center = V(0, 0.75f, 0);
        g.AddComponent<Animator>();
        /* 큰 상자 : Awake 가 아이템 종류 표(i_itemType)를 만든다 */
        g.AddComponent<FixItemBox>()._type = FixItemBox.ItemBoxType.ItemBox_Big_1;
        return g.transform;
    }

    #endregion
}
