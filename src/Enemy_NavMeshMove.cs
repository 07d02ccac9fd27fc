/*
 * Runs one pooled enemy from spawn to death. Awake caches the scene managers and components, hides
 * all gear and leaves the enemy inert. Order, or Order_Event, which first records a summoner or
 * event-dungeon owner, resets textures, gear, collider, HP and speed, places the enemy, then
 * starts one of three movement coroutines. Every looping coroutine polls is_search, and HPControl
 * clears it when HP reaches zero. That ends the movement loop, whose Die_Action plays the
 * explosion, pays rewards and returns the object to SpawnManager. Animation events such as
 * EnemyFire, HitEndPoint and StartExplosion call back into the class while it is alive.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NavMeshMove : Root_Common
{
    /// <summary>
    /// Material templates used by Init_Stealth: slot 0 is applied when is_stealth is set and slot 1
    /// otherwise. Init_EnemyKind_Setting also writes the chosen texture into slot 0.
    /// </summary>
    public Material[] Test_Mat;
    public SpawnList SpawnType;
    public EnemyClass EClass_Type;
	public Transform Trans_AttackPoint;
    /// <summary>
    /// Muzzle points for projectiles, indexed by AttackPointType, so Center, L and R must sit at
    /// elements 0, 1 and 2.
    /// </summary>
    public Transform[] Trans_AttackPoints;
    /// <summary>
    /// Gear pieces indexed by EnemyItemType, so the array order must match that enum. Null slots
    /// are allowed where loops check for null, but the per-kind setups index some slots directly.
    /// </summary>
    public GameObject[] GObj_enemyItem;
    /// <summary>
    /// Weapon objects indexed by EnemyWeaponType. Init_EnemyItemSetting hides them all and the
    /// per-kind setup shows one or two.
    /// </summary>
    public Transform[] Trans_enemyWeapon;
    /// <summary>
    /// Rebuilt on each Order by Init_EnemyWeaponMaterial so it holds exactly one entry per active
    /// weapon.
    /// </summary>
    public Material[] Mat_enemyWeapon;
    /// <summary>
    /// Overwritten by Order with 1, or with the caller's nonzero move speed. The ice slow halves it
    /// and then doubles it back.
    /// </summary>
    public float f_moveSpeed = 0.2f;
    /// <summary>
    /// Passed to iRand both for the per-spawn i_hiddenNum and for each flee roll. A roll that
    /// equals i_hiddenNum triggers or ends a flee.
    /// </summary>
    public int i_percent = 5;
    private UIManager CS_uiManager;
    private SpawnManager CS_spawnManager;
    private PlayerControl CS_player;
    private Enemy_Boss_summoner CS_bossSummoner;
    private EventDungeon CS_eventDeungeon;
    private Transform Trans_player;
    private Animator Anim_anim;
    public float f_moveAnimation;
    /// <summary>
    /// Life flag shared by every looping coroutine. True from the middle of Order until death, and
    /// its falling edge ends the movement loop, which then runs Die_Action.
    /// </summary>
    public bool is_search = false;
    /// <summary>
    /// Set only by Move_SkullBombTimer when the 3-second fuse runs out. It keeps
    /// DieAnimation_SkullBomb from damaging the player.
    /// </summary>
    private bool is_bomb = false;
    private NavMeshAgent Syst_navMesh;
    private BoxCollider Collider_this;
    private Transform Trans_this;
    /// <summary>
    /// Last remainingDistance read by a movement loop. Stealth_Animation and the attack check read
    /// it, and Order seeds it with 10 so stealth starts at the faint alpha.
    /// </summary>
    private float f_dis;
    /// <summary>
    /// Selects which animator bool Set_EnemyState writes. Only Attack and Hit have any effect
    /// there.
    /// </summary>
    public EnemyStateType State_curType;
    public int i_enemyHPMax = 0;
    private float f_enemyHP;
    private bool is_attack = false, is_hit = false;
    private float f_attackDistance;
    /// <summary>
    /// Seconds the movement loops wait after each attack before the agent resumes.
    /// </summary>
    private float f_moveDelayTime;
    private SoundManger CS_soundMaster;
    /// <summary>
    /// Hit cooldown flags. Slot 0 covers the three base skills. Slot 1 is shared by FireWall,
    /// IceFreezing and LightningConfuse, so while one of them is active the other two are ignored.
    /// </summary>
    private bool[] is_secDamage;
    /// <summary>
    /// While true, the movement loops stop refreshing the destination and f_dis.
    /// </summary>
    private bool is_confuse = false;
    /// <summary>
    /// Its SkinnedMeshRenderer holds the body material, and DieInit_ runs the death explosion
    /// through it.
    /// </summary>
    public ExplosionLimit CS_explosion;
    /// <summary>
    /// Per-enemy body material instance whose colour the bomb tint and stealth alpha change.
    /// </summary>
    public Material Mat_this;
    public Material[] Mat_Item;
    public bool is_stealth;
    public Texture2D[] Tex_enemyList;
    /// <summary>
    /// Reset and then set by Init_EnemyItemSetting for the ranged kinds. Order uses it to choose
    /// Move_test over Move.
    /// </summary>
    public bool is_stateFleeType = false;
    public bool is_Flee = false;
    /// <summary>
    /// Roll value rolled once per spawn. Later iRand results are compared against it to start and
    /// end a flee.
    /// </summary>
    public int i_hiddenNum = 0;
    public bool is_bossSummoner_slave;
    public bool is_eventDungeon;
    public bool is_subMission_LockedRoom;
    /// <summary>
    /// Poison attack object parented to this enemy, kept so EnemyEnd or HPControl can return it to
    /// its pool.
    /// </summary>
    public GameObject GObj_enemyAttackPoison;
    private bool is_moveCheck;

    /// <summary>
    /// Indexes into Trans_AttackPoints.
    /// </summary>
    private enum AttackPointType
    {
        APoint_Center = 0,
        APoint_L = 1,
        APoint_R = 2
    }
    /// <summary>
    /// Indexes into GObj_enemyItem and therefore into Mat_Item.
    /// </summary>
    public enum EnemyItemType
    {
        Helmet,
        TShirt,
        Pants,
        Shoulder_L,
        Shoulder_R,
        Glove_L,
        Glove_R,
        Boots_L,
        Boots_R
    }
    /// <summary>
    /// Indexes into Trans_enemyWeapon. An orc of TypeB also uses the Bow_L slot.
    /// </summary>
    public enum EnemyWeaponType
    {
        Hand_R,
        Bow_L,
        FireHand_L,
        FireHand_R,
        Skull_Sword,
        Skull_Wand,
        Orc_Mace,
        Orc_Axe,
        Orc_FireHand_L,
        Orc_FireHand_R,
        Orc_IceHand_L,
        Orc_IceHand_R,
        Orc_Wand,
        Mummy_Hand_L,
    }
    /// <summary>
    /// Set_EnemyState acts only on Attack and Hit. Die and the others are recorded but drive no
    /// animator parameter.
    /// </summary>
    public enum EnemyStateType
    {
        Idle = 0,
        Move = 1,
        Attack = 2,
        Hit = 3,
        Die = 4
    }

    /// <summary>
    /// Each manager is looked up by tag only when its field is still null. The component caches are
    /// filled together on the first Awake, because Trans_player is null then.
    /// </summary>
    void Awake()
    {
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();
        }
        if (CS_spawnManager == null)
        {
            CS_spawnManager = GameObject.FindGameObjectWithTag("SpawnCenter").GetComponent<SpawnManager>();
        }
        if (CS_player == null)
        {
            CS_player = GameObject.FindGameObjectWithTag("Player_").GetComponent<PlayerControl>();
        }
        if (CS_soundMaster == null)
        {
            CS_soundMaster = GameObject.FindGameObjectWithTag("SoundCenter").GetComponent<SoundManger>();
        }
        if (Trans_player == null)
        {
            Trans_this = transform;
            Trans_player = GameObject.FindGameObjectWithTag("Player_").transform;
            Collider_this = GetComponent<BoxCollider>();
            Syst_navMesh = GetComponent<NavMeshAgent>();
            Anim_anim = GetComponent<Animator>();
        }
        // A pooled enemy stays without collision or pathing until Order turns both back on.
        Collider_this.enabled = false;
        Syst_navMesh.enabled = false;

        // Reading renderer.material gives this renderer its own material instance, so later tints
        // do not spread to other enemies sharing the asset.
        Mat_this = CS_explosion.transform.GetComponent<SkinnedMeshRenderer>().material;
        is_secDamage = new bool[2];
        is_secDamage[0] = false;
        is_secDamage[1] = false;
        is_confuse = false;
        is_stealth = false;
        is_Flee = false;
        is_subMission_LockedRoom = false;
        is_bossSummoner_slave = false;
        is_eventDungeon = false;

        // Parallel to GObj_enemyItem: slot i holds item i's material instance, or null where the
        // item is missing.
        Mat_Item = new Material[GObj_enemyItem.Length];
        for (int i = 0; i < Mat_Item.Length; i++)
        {
            if (GObj_enemyItem[i] != null)
                Mat_Item[i] = GObj_enemyItem[i].GetComponent<SkinnedMeshRenderer>().material;
        }
        // All gear and weapons start hidden. The per-kind setups in Order decide what shows.
        foreach (GameObject GObj_element in GObj_enemyItem)
        {
            if (GObj_element != null)
                GObj_element.SetActive(false);
        }
        foreach (Transform Trans_element in Trans_enemyWeapon)
        {
            if (Trans_element != null)
                Trans_element.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets alpha on the body and every gear material. Weapon materials are touched only when
    /// is_stealth is false, and there any alpha of 0.4 or more becomes fully opaque. For example,
    /// 0.5 becomes 1 and 0.2 stays 0.2.
    /// </summary>
    private void StealthModeSetting(float f_alphaValue)
    {
        int i = 0;
        for (i = 0; i < Mat_Item.Length; i++)
        {
            if (Mat_Item[i] != null)
            {
                Mat_Item[i].color = ColorR(Mat_Item[i].color, f_alphaValue);
            }
        }
        Mat_this.color = ColorR(Mat_this.color, f_alphaValue);

        if (is_stealth)
        {
            return;
        }
        if (Mat_enemyWeapon.Length != 0)
        {
            if (f_alphaValue >= 0.4f)
            {
                f_alphaValue = 1f;
            }

            for (i = 0; i < Mat_enemyWeapon.Length; i++)
            {
                Mat_enemyWeapon[i].color = ColorR(Mat_enemyWeapon[i].color, f_alphaValue);
            }
        }

    }
    /// <summary>
    /// Returns a copy of the colour with only alpha replaced. For example, (1, 0.5, 0, 1) with 0.05
    /// gives (1, 0.5, 0, 0.05).
    /// </summary>
    private Color ColorR(Color _color, float f_alphaValue)
    {
        _color = new Color(_color.r, _color.g, _color.b, f_alphaValue);
        return _color;
    }

    /// <summary>
    /// Spawn path for summoned enemies. is_event false ties the enemy to the summoner found on the
    /// parent of the "Enemy_BossSummoner" tagged object, and true ties it to the EventDungeon on
    /// that object itself. StartExplosion later decrements that owner's count by one. Summoned
    /// enemies never count for the locked-room mission.
    /// </summary>
    public void Order_Event(SpawnList _spawnType, EnemyClass _EClassType, bool _is_stealth, Vector3 Vec3_startPos, float f_moveAddSpeed, bool is_event)
    { // 이벤트 명령
        if (!is_event)
        {
            if (CS_bossSummoner == null)
            {
                CS_bossSummoner = GameObject.FindGameObjectWithTag("Enemy_BossSummoner").transform.parent.GetComponent<Enemy_Boss_summoner>();
            }
            is_bossSummoner_slave = true;
        }
        else
        {
            if (CS_eventDeungeon == null)
            {
                CS_eventDeungeon = GameObject.FindGameObjectWithTag("Enemy_BossSummoner").transform.GetComponent<EventDungeon>();
            }
            is_eventDungeon = true;
        }
        Order(_spawnType, _EClassType, _is_stealth, Vec3_startPos, f_moveAddSpeed, false);
    }
    /// <summary>
    /// Must run after Awake, because it uses the cached agent, collider, animator and Mat_this.
    /// </summary>
    public void Order(SpawnList _spawnType, EnemyClass _EClassType, bool _is_stealth, Vector3 Vec3_startPos, float f_moveAddSpeed, bool is_lockedRoom)
    { // spawn bender구문에서 실행되는 초기화코드 
        is_bomb = false;
        is_subMission_LockedRoom = is_lockedRoom;
        is_search = false;
        // The agent is switched off before the position is written so it does not pull the
        // transform back to its old spot. Re-enabling it after the move starts pathing from the
        // new position.
        Syst_navMesh.enabled = false;
        // Clears any red tint left by a previous bomb life of this pooled object.
        Mat_this.color = Color.white;

        SpawnType = _spawnType;
        EClass_Type = _EClassType;
        is_stealth = _is_stealth;

        // Order matters: textures first, then gear and weapon activation, then weapon materials.
        // Init_EnemyWeaponMaterial collects only weapons that are already active.
        Init_EnemyKind_Setting();
        Init_EnemyItemSetting();
        Init_EnemyWeaponMaterial();
        Trans_this.position = Vec3_startPos;

        is_search = true;
        is_Flee = false;
        Collider_this.enabled = true; // in 코드 때문에 이동 시작후로 배치 
        Syst_navMesh.enabled = true;

        // The chained assignment sets current and maximum HP to the value UIManager gives for this
        // kind and class.
        f_enemyHP = i_enemyHPMax = CS_uiManager.EnemyMaxHP(SpawnType, EClass_Type);
        State_curType = EnemyStateType.Idle;
        // For example, f_moveAddSpeed 0 gives speed 1 and f_moveAddSpeed 2.5 gives 2.5. This also
        // undoes any halving left by an ice slow from a previous life.
        if (f_moveAddSpeed != 0)
            f_moveSpeed = f_moveAddSpeed;
        else f_moveSpeed = 1f;
        f_dis = 10;
        is_attack = false;
        is_hit = false;
        // Cooldown flags can be left set when an enemy dies mid-cooldown, so they are cleared here
        // for the new life.
        is_secDamage[0] = false;
        is_secDamage[1] = false;
        is_confuse = false;

        if (Anim_anim != null)
        {
            Anim_anim.SetBool("is_attack", is_attack);
            Anim_anim.SetBool("is_hit", is_hit);
        }
        // Ranged kinds get the flee-capable loop. Skull_Bomb gets the fuse loop, and everything
        // else the plain chase loop.
        if (is_stateFleeType)
        {
            i_hiddenNum = iRand(i_percent);
            StartCoroutine(Move_test());
        }
        else
        {
            if (SpawnType == SpawnList.Enemy_Skull_Bomb)
                StartCoroutine(Move_SkullBomb());
            else
                StartCoroutine(Move());
        }
    }

    /// <summary>
    /// Replaces every gear material and the body material with Test_Mat[0] for stealth or
    /// Test_Mat[1] otherwise. It then re-reads the renderers' material instances into Mat_Item and
    /// Mat_this so later colour changes hit the new materials.
    /// </summary>
    private void Init_Stealth()
    {
        int i = 0;
        if (is_stealth)
        {
            for (i = 0; i < Mat_Item.Length; i++)
            {
                if (GObj_enemyItem[i] != null)
                {
                    GObj_enemyItem[i].GetComponent<SkinnedMeshRenderer>().material = Test_Mat[0];
                    Mat_Item[i] = GObj_enemyItem[i].GetComponent<SkinnedMeshRenderer>().material;
                }
            }
            CS_explosion.transform.GetComponent<SkinnedMeshRenderer>().material = Test_Mat[0];
            Mat_this = CS_explosion.transform.GetComponent<SkinnedMeshRenderer>().material;
        }
        else
        {
            for (i = 0; i < Mat_Item.Length; i++)
            {
                if (GObj_enemyItem[i] != null)
                {
                    GObj_enemyItem[i].GetComponent<SkinnedMeshRenderer>().material = Test_Mat[1];
                    Mat_Item[i] = GObj_enemyItem[i].GetComponent<SkinnedMeshRenderer>().material;
                }
            }
            CS_explosion.transform.GetComponent<SkinnedMeshRenderer>().material = Test_Mat[1];
            Mat_this = CS_explosion.transform.GetComponent<SkinnedMeshRenderer>().material;
        }
    }
    /// <summary>
    /// Maps SpawnType to an index into Tex_enemyList and applies that texture to the gear, the body
    /// and Test_Mat[0]. Kinds not listed keep index 0. For example, Enemy_Zombie_TypeC uses texture
    /// 2 and Enemy_Skull_Mage uses texture 3.
    /// </summary>
    private void Init_EnemyKind_Setting()
    {
        int i = 0;
        int i_num = 0;
        switch (SpawnType)
        {
            case SpawnList.Enemy_Skull:
                i_num = 0;
                break;
            case SpawnList.Enemy_Skull_Archar:
                i_num = 1;
                break;
            case SpawnList.Enemy_Orc_TypeA:
                i_num = 0;
                break;
            case SpawnList.Enemy_Orc_TypeB:
                i_num = 1;
                break;
            case SpawnList.Enemy_Orc_TypeA_Mace:
                i_num = 0;
                break;
            case SpawnList.Enemy_Orc_TypeB_Axe:
                i_num = 1;
                break;
            case SpawnList.Enemy_Zombie_TypeA:
                i_num = 0;
                break;
            case SpawnList.Enemy_Zombie_TypeB:
                i_num = 1;
                break;
            case SpawnList.Enemy_Zombie_TypeC:
                i_num = 2;
                break;
            case SpawnList.Enemy_Skull_Mage:
                i_num = 3;
                break;
            case SpawnList.Enemy_Orc_Mage:
                i_num = 1;
                break;
            case SpawnList.Enemy_Skull_MageStaff:
                i_num = 3;
                break;
            case SpawnList.Enemy_Orc_MageStaff:
                i_num = 1;
                break;
            case SpawnList.Enemy_Skull_Poison:
                i_num = 0;
                break;
            case SpawnList.Enemy_Skull_Bomb:
                i_num = 0;
                break;
            case SpawnList.Enemy_Skull_Sword:
                i_num = 0;
                break;
            case SpawnList.Enemy_Mummy:
                i_num = 2;
                break;
        }
        for (i = 0; i < Mat_Item.Length; i++)
        {
            if (Mat_Item[i] != null)
            {
                Mat_Item[i].mainTexture = Tex_enemyList[i_num];
            }
        }
        Mat_this.mainTexture = Tex_enemyList[i_num];
        Test_Mat[0].mainTexture = Tex_enemyList[i_num];
    }

    private void Init_EnemyItemSetting()
    { // Enemy Type 초기화 minim 도중에 사용하면 렉 많이 걸림, 때문에 초기화때만 실행
        // Weapons from a previous life of this pooled object are hidden before the per-kind setup
        // shows the right ones.
        foreach (Transform element in Trans_enemyWeapon)
        {
            if (element != null)
                element.gameObject.SetActive(false);
        }

        // The animator reads the enum values as numbers, so reordering SpawnList or EnemyClass
        // changes which animation is picked. Init_EnemyItemSetting_Sword later overrides f_EClass.
        Anim_anim.SetFloat("f_weaponType", (int)SpawnType);
        Anim_anim.SetFloat("f_EClass", (int)EClass_Type);

        Collider_this.isTrigger = false;
        // Reset on every spawn because the flag persists between pool uses. The ranged cases below
        // set it again.
        is_stateFleeType = false;
        // Orc and zombie meshes run at local scale 90 or 100. Their collider center and size
        // arguments are multiplied down by 0.01 to offset that. With scale 90, each size component
        // ends at 0.9 times the default-case value.
        switch (SpawnType)
        {
            case SpawnList.Enemy_Orc_TypeA:
            case SpawnList.Enemy_Orc_TypeA_Mace:
            case SpawnList.Enemy_Orc_TypeB:
            case SpawnList.Enemy_Orc_TypeB_Axe:
            case SpawnList.Enemy_Orc_Mage:
            case SpawnList.Enemy_Orc_MageStaff:
                Trans_this.localScale = Vector3.one * 90f;
                Collider_this.center = Y(0.01f);
                Collider_this.size = XYZ(1.2f, 2f, 0.2f) * 0.01f;
                break;

            case SpawnList.Enemy_Zombie_TypeA:
            case SpawnList.Enemy_Zombie_TypeB:
            case SpawnList.Enemy_Zombie_TypeC:
                Trans_this.localScale = Vector3.one * 100f;
                Collider_this.center = Y(0.01f);
                Collider_this.size = XYZ(1.2f, 2f, 0.2f) * 0.01f;
                break;

            default:
                Trans_this.localScale = Vector3.one;
                Collider_this.center = Y(1f);
                Collider_this.size = XYZ(1.2f, 2f, 0.2f);
                break;
        }
        // Picks the gear, weapon, attack range and post-attack delay for the kind. Ranged kinds
        // also set is_stateFleeType before their setup runs.
        switch (SpawnType)
        {
            case SpawnList.Enemy_Skull:
                Init_EnemyItemSetting_Skull();
                break;
            case SpawnList.Enemy_Skull_Archar:
                is_stateFleeType = true;
                Init_EnemyItemSetting_SkullArchar();
                break;
            case SpawnList.Enemy_Skull_Mage:
                is_stateFleeType = true;
                Init_EnemyItemSetting_Mage();
                break;
            case SpawnList.Enemy_Skull_Sword:
                Init_EnemyItemSetting_Sword();
                break;
            case SpawnList.Enemy_Skull_MageStaff:
                is_stateFleeType = true;
                Init_EnemyItemSetting_MageStaff();
                break;
            case SpawnList.Enemy_Skull_Bomb:
                Init_EnemyItemSetting_Bomb();
                break;

            case SpawnList.Enemy_Orc_TypeA:
            case SpawnList.Enemy_Orc_TypeB:
                Init_EnemyItemSetting_Orc();
                break;
            case SpawnList.Enemy_Orc_TypeA_Mace:
                Init_EnemyItemSetting_OrcMace();
                break;
            case SpawnList.Enemy_Orc_TypeB_Axe:
                Init_EnemyItemSetting_OrcAxe();
                break;
            case SpawnList.Enemy_Orc_Mage:
                is_stateFleeType = true;
                Init_EnemyItemSetting_OrcMage();
                break;
            case SpawnList.Enemy_Orc_MageStaff:
                is_stateFleeType = true;
                Init_EnemyItemSetting_OrcMageStaff();
                break;
            case SpawnList.Enemy_Zombie_TypeA:
            case SpawnList.Enemy_Zombie_TypeB:
            case SpawnList.Enemy_Zombie_TypeC:
                Init_EnemyItemSetting_Zombie();
                break;
            case SpawnList.Enemy_Skull_Poison:
                Init_EnemyItemSetting_SkullPoison();
                break;
            case SpawnList.Enemy_Mummy:
                Init_EnemyItemSetting_Mummy();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Counts the active weapons, sizes the array to that count, then fills it in the same order. A
    /// SkinnedMeshRenderer's material wins over a MeshRenderer's on the same object. A weapon with
    /// neither renderer leaves its slot null.
    /// </summary>
    private void Init_EnemyWeaponMaterial()
    {
        int i = 0;
        foreach (Transform element in Trans_enemyWeapon)
        {
            if (element != null && element.gameObject.activeSelf)
            {
                i++;
            }
        }
        Mat_enemyWeapon = new Material[i];

        i = 0;
        MeshRenderer meshTemp = null;
        SkinnedMeshRenderer skinTemp = null;
        foreach (Transform element in Trans_enemyWeapon)
        {
            if (element != null && element.gameObject.activeSelf)
            {
                meshTemp = element.GetComponent<MeshRenderer>();
                if (meshTemp != null)
                {
                    Mat_enemyWeapon[i] = meshTemp.material;
                }
                skinTemp = element.GetComponent<SkinnedMeshRenderer>();
                if (skinTemp != null)
                {
                    Mat_enemyWeapon[i] = skinTemp.material;
                }
                i++;
            }
        }
    }
    /// <summary>
    /// Waits f_delay seconds of scaled time but ends early once is_search falls. Time is subtracted
    /// before the first yield, so it always lasts at least one frame. For example, 1f at 60 frames
    /// per second runs about 60 frames.
    /// </summary>
    IEnumerator WaitForSecends_Delay(float f_delay)
    {
        while (is_search)
        {
            f_delay -= Time.deltaTime;
            yield return null;
            if (f_delay <= 0f)
                break;
        }
    }
    /// <summary>
    /// Keeps a stealthed enemy at alpha 0.05 while it is more than 3 units away. Within 3 units it
    /// shows at 0.4 and holds that for one second before checking again. Both movement loops start
    /// it only when is_stealth is set.
    /// </summary>
    IEnumerator Stealth_Animation()
    {
        while (is_search)
        {
            if (is_stealth)
            {
                if (f_dis > 3)
                {
                    StealthModeSetting(0.05f);
                }
                else
                {
                    StealthModeSetting(0.4f);
                    yield return StartCoroutine(WaitForSecends_Delay(1f));
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Mirrors the player's position through the enemy. For example, enemy (0,0,0) and player
    /// (2,0,1) give (-2,0,-1), one gap further away on the opposite side.
    /// </summary>
    Vector3 Char_BackPos()
    {
        Vector3 Vec_temp = Trans_this.position + (Trans_this.position - Trans_player.position);
        return Vec_temp;
    }
    /// <summary>
    /// Chase loop for ranged kinds. Each frame it targets either the player or, while fleeing, the
    /// mirrored point, and it attacks only when not fleeing. After each attack it rolls
    /// iRand(i_percent) against i_hiddenNum to start a flee. When is_search falls it runs
    /// Die_Action.
    /// </summary>
    IEnumerator Move_test()
    {
        if (!Syst_navMesh.enabled)
        {
            Syst_navMesh.enabled = true;
        }
        Syst_navMesh.destination = Trans_player.position;
        if (is_stealth)
            StartCoroutine(Stealth_Animation());
        while (is_search)
        {
            if (!is_confuse)
            {
                if (is_Flee)
                {
                    Syst_navMesh.destination = Char_BackPos();
                }
                else
                {
                    Syst_navMesh.destination = Trans_player.position;
                }
                f_dis = Syst_navMesh.remainingDistance;
                Set_MoveSpeed(f_moveSpeed);
            }
            // The lower bound of 0.1 skips distances near zero, so the enemy attacks only from
            // inside the range band.
            if (!is_Flee && f_dis > 0.1f && f_dis < f_attackDistance && !is_attack)
            {
                // is_attack is raised for one frame and lowered again, a single pulse to the
                // animator. The agent is stopped and the enemy faces the player while the attack
                // plays. The projectile itself comes from the EnemyFire animation event.
                is_attack = true;
                State_curType = EnemyStateType.Attack;
                Set_EnemyState(is_attack);
                Syst_navMesh.Stop();
                Set_MoveSpeed(0f);
                Trans_this.LookAt(Trans_player.position);
                yield return null;
                is_attack = false;
                State_curType = EnemyStateType.Attack;
                Set_EnemyState(is_attack);

                // The agent resumes only after f_moveDelayTime, or sooner if the enemy dies during
                // the wait.
                yield return StartCoroutine(WaitForSecends_Delay(f_moveDelayTime));
                Syst_navMesh.Resume();
                // A flee that is already running is not rolled again. FleeState_Delay clears
                // is_Flee when it ends.
                if (!is_Flee)
                    if (is_stateFleeType)
                    {
                        if (iRand(i_percent) == i_hiddenNum)
                        {
                            is_Flee = true;
                            StartCoroutine(FleeState_Delay());
                        }
                    }
            }
            yield return null;
        }
        Die_Action();
    }

    /// <summary>
    /// Same chase and attack cycle as Move_test without fleeing, used by melee kinds and any kind
    /// not marked as ranged.
    /// </summary>
    IEnumerator Move()
    {
        if (!Syst_navMesh.enabled)
        {
            Syst_navMesh.enabled = true;
        }
        Syst_navMesh.destination = Trans_player.position;
        if (is_stealth)
            StartCoroutine(Stealth_Animation());
        while (is_search)
        {
            if (!is_confuse)
            {
                Syst_navMesh.destination = Trans_player.position;
                f_dis = Syst_navMesh.remainingDistance;
                Set_MoveSpeed(f_moveSpeed);
            }
            if (f_dis > 0.1f && f_dis < f_attackDistance && !is_attack)
            {
                is_attack = true;
                State_curType = EnemyStateType.Attack;
                Set_EnemyState(is_attack);
                Syst_navMesh.Stop();
                Set_MoveSpeed(0f);
                Trans_this.LookAt(Trans_player.position);
                yield return null;
                is_attack = false;
                State_curType = EnemyStateType.Attack;
                Set_EnemyState(is_attack);

                yield return StartCoroutine(WaitForSecends_Delay(f_moveDelayTime));
                Syst_navMesh.Resume();
            }
            yield return null;
        }
        Die_Action();
    }
    /// <summary>
    /// Speed is set once at 1.5 times f_moveSpeed, for example 1 becomes 1.5, and not refreshed per
    /// frame like the other loops. f_orignalDis is read right after the first destination is set,
    /// and the tint below uses it as the starting distance.
    /// </summary>
    IEnumerator Move_SkullBomb()
    {
        Set_MoveSpeed(f_moveSpeed * 1.5f);
        if (!Syst_navMesh.enabled)
        { Syst_navMesh.enabled = true; }
        Syst_navMesh.destination = Trans_player.position;
        float f_orignalDis = Syst_navMesh.remainingDistance;
        float f_clacDis = 0;

        // The fuse timer runs alongside this loop. If it expires first, it clears is_search and
        // this loop exits into Die_Action with is_bomb set.
        StartCoroutine(Move_SkullBombTimer());

        while (is_search)
        {
            if (!is_confuse)
            {
                Syst_navMesh.destination = Trans_player.position;
                f_dis = Syst_navMesh.remainingDistance;
            }
            // Reaching within 1 unit breaks out with is_search still true, so Die_Action runs with
            // is_bomb false and DieAnimation_SkullBomb damages the player.
            if (f_dis > 0.1f && f_dis < 1f)
            {
                Collider_this.isTrigger = false;
                break;
            }
            // Tint follows progress toward the player. For example, a start of 10 and a current
            // distance of 4 give 0.6 of the way to red. The fuse timer also writes the body colour
            // each frame, so both tints compete.
            f_clacDis = 1 - f_dis / f_orignalDis;
            if (f_orignalDis != 0 && f_dis != 0)
            {
                Mat_this.color = Color.Lerp(Color.white, Color.red, f_clacDis);
            }
            yield return null;
        }
        Die_Action();
    }
    /// <summary>
    /// A 3-second fuse that also tints the body by elapsed time. For example, at 1.5 seconds the
    /// colour is halfway between white and red.
    /// </summary>
    IEnumerator Move_SkullBombTimer()
    {
        float f_bombTime = 0;
        while (is_search)
        {
            f_bombTime += Time.deltaTime;

            yield return null;
            Mat_this.color = Color.Lerp(Color.white, Color.red, f_bombTime / 3);
            if (f_bombTime >= 3f)
            {
                is_bomb = true;
                break;
            }
        }
        is_search = false;      // Move_SkullBomb 이 Die_Action 을 한번만 부른다
    }
    /// <summary>
    /// Ends a flee after up to three one-second checks. Each check rolls iRand(i_percent * 2)
    /// against i_hiddenNum and stops early on a match. Each pass adds one frame's deltaTime to
    /// f_time. If the enemy dies, the loop exits and is_Flee is still cleared.
    /// </summary>
    IEnumerator FleeState_Delay()
    {
        float f_time = 0f;
        int i_exit = 0;
        while (is_search)
        {
            f_time += Time.deltaTime;
            if (f_time >= 1f) // 1초에 한번씩 낮은 확률로 평타 
            {
                f_time = 0f;
                i_exit++;
                if (iRand(i_percent * 2) == i_hiddenNum)
                {
                    break;
                }
            }
            if (i_exit >= 3)
                break;
            yield return new WaitForSeconds(Time.deltaTime);
        }
        is_Flee = false;
        yield return null;
    }
    /// <summary>
    /// Animation event at the end of the hit clip. It lowers is_hit so HPControl can play the hit
    /// reaction again.
    /// </summary>
    private void HitEndPoint()
    { // Hit Animation end
        is_hit = false;
        State_curType = EnemyStateType.Hit;
        Set_EnemyState(is_hit);
    }
    /// <summary>
    /// Animation event that plays the enemy attack sound.
    /// </summary>
    private void EnemyAttack_Animation()
    {
        CS_soundMaster.SoundCenter(AudioStateType.Effect_E_Attack);
    }
    /// <summary>
    /// Animation event at the moment of release. The projectile work runs in EnemyAttacks.
    /// </summary>
    private void EnemyFire()
    { // Attack 시점
        StartCoroutine(EnemyAttacks());
    }
    /// <summary>
    /// Spawns the kind's projectile at its attack point, aimed by the enemy's current yaw.
    /// Hard-class mages fire two fireballs, from the L and R points. Staff users spawn a stealth
    /// Skull_Bomb, passing their own f_moveSpeed. The sword kind spawns nothing here.
    /// </summary>
    IEnumerator EnemyAttacks()
    {
        switch (SpawnType)
        {
            case SpawnList.Enemy_Skull_Archar:
                CS_spawnManager.Spawn(SpawnList.Enemy_AttackType_Arrow, SpawnType, EClass_Type, false, Trans_AttackPoints[(int)AttackPointType.APoint_Center].position, Trans_this.eulerAngles.y);
                CS_soundMaster.SoundCenter(AudioStateType.Effect_E_A_Arrrow);
                break;

            case SpawnList.Enemy_Orc_Mage:
            case SpawnList.Enemy_Skull_Mage:
                switch (EClass_Type)
                {
                    case EnemyClass.EClass_Easy:
                        CS_spawnManager.Spawn(SpawnList.Enemy_AttackType_FireBall, SpawnType, EClass_Type, false, Trans_AttackPoints[(int)AttackPointType.APoint_Center].position, Trans_this.eulerAngles.y);
                        break;
                    case EnemyClass.EClass_Normal:
                        CS_spawnManager.Spawn(SpawnList.Enemy_AttackType_FireBall, SpawnType, EClass_Type, false, Trans_AttackPoints[(int)AttackPointType.APoint_Center].position, Trans_this.eulerAngles.y);
                        break;
                    case EnemyClass.EClass_Hard:
                        CS_spawnManager.Spawn(SpawnList.Enemy_AttackType_FireBall, SpawnType, EClass_Type, false, Trans_AttackPoints[(int)AttackPointType.APoint_L].position, Trans_this.eulerAngles.y);
                        CS_spawnManager.Spawn(SpawnList.Enemy_AttackType_FireBall, SpawnType, EClass_Type, false, Trans_AttackPoints[(int)AttackPointType.APoint_R].position, Trans_this.eulerAngles.y);
                        break;
                }
                CS_soundMaster.SoundCenter(AudioStateType.Effect_E_A_Fire);
                break; //원거리

            case SpawnList.Enemy_Orc_MageStaff:
            case SpawnList.Enemy_Skull_MageStaff:
                CS_spawnManager.Spawn(SpawnList.Enemy_Skull_Bomb, EClass_Type, true, Trans_AttackPoints[(int)AttackPointType.APoint_Center].position, f_moveSpeed, false);
                break;

            case SpawnList.Enemy_Skull_Poison:
                // The poison object is kept and parented to the centre attack point so it follows
                // the enemy. EnemyEnd and HPControl return it to its pool.
                GObj_enemyAttackPoison = CS_spawnManager.Spawn_return_GObj(SpawnList.Enemy_AttackType_Poison, SpawnType, EClass_Type, false, Trans_AttackPoints[(int)AttackPointType.APoint_Center].position, Trans_this.eulerAngles.y);
                GObj_enemyAttackPoison.transform.parent = Trans_AttackPoints[(int)AttackPointType.APoint_Center];
                break;

            case SpawnList.Enemy_Skull_Sword:
                break;

        }
        yield return null;
    }
    /// <summary>
    /// Animation event that returns the held poison object through its Enemy_Attack.RestItem.
    /// </summary>
    private void EnemyEnd()
    {
        if (GObj_enemyAttackPoison != null)
        {
            GObj_enemyAttackPoison.GetComponent<Enemy_Attack>().RestItem();
        }
    }
    /// <summary>
    /// Zombies move at half the given speed on the agent. The animator's f_speed is bucketed so
    /// that any nonzero speed below 4 plays as 0.2, while 0 stays idle and 4 or more passes
    /// through. For example, 1 gives an agent speed of 1 (0.5 for zombies) and an animator value of
    /// 0.2.
    /// </summary>
    private void Set_MoveSpeed(float f_speed)
    {
        if (SpawnType == SpawnList.Enemy_Zombie_TypeA ||
            SpawnType == SpawnList.Enemy_Zombie_TypeB ||
            SpawnType == SpawnList.Enemy_Zombie_TypeC)
        {
            Syst_navMesh.speed = f_speed * 0.5f;
        }
        else
        {
            Syst_navMesh.speed = f_speed;
        }

        if (f_speed != 0f && f_speed < 4)
            f_speed = 0.2f;
        Anim_anim.SetFloat("f_speed", f_speed);
    }
    /// <summary>
    /// Writes is_state into the animator bool chosen by State_curType. Callers set State_curType
    /// first.
    /// </summary>
    private void Set_EnemyState(bool is_state)
    {
        switch (State_curType)
        {
            case EnemyStateType.Idle:
                break;
            case EnemyStateType.Move:
                break;
            case EnemyStateType.Attack:
                Anim_anim.SetBool("is_attack", is_state);
                break;
            case EnemyStateType.Hit:
                Anim_anim.SetBool("is_hit", is_state);
                break;
            case EnemyStateType.Die:
                break;
            default:
                break;
        }
    }
    #region Unity Animation용
    /// <summary>
    /// The bomb hurts the player only when it reached them, not when its fuse ran out. It then
    /// returns itself to SpawnManager, and Die_Action_Logic does so again afterwards.
    /// </summary>
    private void DieAnimation_SkullBomb()
    {
        if (!is_bomb)
        {
            CS_uiManager.EnemyDamage(SpawnType, EClass_Type);
        }
        CS_spawnManager.RestItem(SpawnType, this.gameObject);
    }
    /// <summary>
    /// Each owner flag is cleared before its count is decremented, so a second call does not
    /// decrement twice. Awards experience, drops gold at a random nearby spot, and for Zombie_TypeC
    /// leaves a poison trap at the death position.
    /// </summary>
    private void StartExplosion()
    { // Will Die 끝부분 이벤트에 연결
        if (is_bossSummoner_slave)
        {
            is_bossSummoner_slave = false;
            CS_bossSummoner.SummonEnemyCount(-1);
        }
        if (is_eventDungeon)
        {
            is_eventDungeon = false;
            CS_eventDeungeon.SummonEnemyCount(-1);
        }
        if (is_subMission_LockedRoom)
        {
            CS_uiManager.SubMission_LockedRoom();
        }

        CS_uiManager.EnemyExp(SpawnType, EClass_Type);
        CS_spawnManager.Spawn_Gold(SpawnList.Gold, CS_uiManager.EnemyGold(SpawnType, EClass_Type), RandomPos());

        switch (SpawnType)
        {
            case SpawnList.Enemy_Zombie_TypeC:
                CS_spawnManager.Spawn(SpawnList.Enemy_PoisonTrap, EnemyClass.EClass_Null, false, Trans_this.position, Trans_this.eulerAngles.y, false);
                break;
        }
    }
    #endregion
    /// <summary>
    /// Reached only from the end of a movement coroutine, once is_search has fallen.
    /// </summary>
    private void Die_Action()
    {
        StartCoroutine(Die_Action_Logic());
    }
    /// <summary>
    /// Waits for the death explosion, then pays out: bomb damage for Skull_Bomb or rewards for
    /// every other kind. The enemy is then parked at (1000,1000,1000) and handed back to
    /// SpawnManager's pool.
    /// </summary>
    private IEnumerator Die_Action_Logic()
    {
        yield return StartCoroutine(DieInit_());
        if (SpawnType == SpawnList.Enemy_Skull_Bomb)
        {
            DieAnimation_SkullBomb();
        }
        else StartExplosion();

        Trans_this.position = Vector3.one * 1000f;
        CS_spawnManager.RestItem(SpawnType, this.gameObject);
        yield return null;
    }
    /// <summary>
    /// Zeroes speed, clears is_search and disables the collider and agent, so no further hits or
    /// paths apply during the explosion. With CS_explosion set it yields on LimitedExplode_Type
    /// with the player's selected skill. Otherwise it broadcasts LimitedExplode to the hierarchy.
    /// </summary>
    private IEnumerator DieInit_()
    {
        Set_MoveSpeed(0);
        is_search = false;
        Collider_this.enabled = false;
        Syst_navMesh.enabled = false;
        if (CS_explosion != null)
        {
            yield return CS_explosion.LimitedExplode_Type(CS_player.SelectCharSkill);
        }
        else BroadcastMessage("LimitedExplode");
        yield return null;
    }
    /// <summary>
    /// Gold drop point: fRand(-2f, 2f) offsets are drawn for x and z and combined with the enemy's
    /// own y through XZ and Y.
    /// </summary>
    private Vector3 RandomPos()
    { // Item Drop 용 
        float X_temp = fRand(-2f, 2f);
        float Z_temp = fRand(-2f, 2f);
        Vector3 Vec_temp = XZ(Trans_this.position.x + X_temp, Trans_this.position.z + Z_temp) + Y(Trans_this.position.y);

        return Vec_temp;
    }
    /// <summary>
    /// Only colliders tagged "PlayerSkill" deal damage here.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player_"))
        {
        }
        else if (other.CompareTag("PlayerSkill"))
        {
            Enemy_Hit(other.transform);
        }
    }
    /// <summary>
    /// Particle-based skills reach Enemy_Hit through this callback, with the same tag check as the
    /// trigger path.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {

        if (other.CompareTag("PlayerSkill"))
        {
            Enemy_Hit(other.transform);
        }
    }
    /// <summary>
    /// Ignored once the enemy is dead. The skill object must carry a Player_Skill component. Base
    /// skills deal damage at most every 0.5 seconds and FireWall at most every second. IceFreezing
    /// and LightningConfuse deal no damage, only their status effect. Any other skill damages on
    /// every contact.
    /// </summary>
    public void Enemy_Hit(Transform Trans_skill)
    {
        if (!is_search)
            return;
        Player_Skill Scr_skill = Trans_skill.GetComponent<Player_Skill>();
        Root_Common.SkillName skillName = Scr_skill.CurSkillType;

        switch (skillName)
        {
            case Root_Common.SkillName.FireInferno:
            case Root_Common.SkillName.IceFrost:
            case Root_Common.SkillName.Lightning:
                if (!is_secDamage[0])
                {
                    is_secDamage[0] = true;
                    float f_TempDamage = CS_uiManager.Get_SkillLVDamage(skillName);
                    float f_TempAngle = Trans_skill.eulerAngles.y;
                    SendDamageCenter(f_TempDamage, f_TempAngle);
                    if (is_secDamage[0] == true)
                        StartCoroutine(SecDamage_BaseSkill());
                }
                break;
            case Root_Common.SkillName.FireWall:
                if (!is_secDamage[1])
                {
                    is_secDamage[1] = true;
                    float f_TempDamage = CS_uiManager.Get_SkillLVDamage(skillName);
                    float f_TempAngle = Trans_skill.eulerAngles.y;
                    SendDamageCenter(f_TempDamage, f_TempAngle);
                    StartCoroutine(SecDamage_Skill());

                }
                break;
            case Root_Common.SkillName.IceFreezing:
                if (!is_secDamage[1])
                {
                    is_secDamage[1] = true;
                    StartCoroutine(SecDamage_Skill_IceSlow());
                }
                break;
            case Root_Common.SkillName.LightningConfuse:
                if (!is_secDamage[1])
                {
                    is_secDamage[1] = true;
                    StartCoroutine(SecDamage_Skill_Confuse());
                }
                break;
            default:
                SendDamageCenter(CS_uiManager.Get_SkillLVDamage(skillName), Trans_skill.eulerAngles.y);
                break;
        }
    }
    /// <summary>
    /// Releases the base-skill cooldown after 0.5 seconds. If the enemy dies first the flag stays
    /// set until Order clears it.
    /// </summary>
    private IEnumerator SecDamage_BaseSkill()
    {
        float f_time = 0.5f;
        while (is_search)
        {
            f_time -= Time.deltaTime;
            yield return null;
            if (f_time <= 0f)
                break;
        }

        if (!is_search)
            yield break;
        is_secDamage[0] = false;
    }
    /// <summary>
    /// Releases the shared slot-1 cooldown after 1 second, with the same death rule as the base
    /// cooldown.
    /// </summary>
    private IEnumerator SecDamage_Skill()
    {
        float f_time = 1f;
        while (is_search)
        {
            f_time -= Time.deltaTime;
            yield return null;
            if (f_time <= 0f)
                break;
        }
        if (!is_search)
            yield break;
        is_secDamage[1] = false;
    }
    /// <summary>
    /// Halves speed for 8 seconds. For example, f_moveSpeed 2 becomes 1 and then returns to 2. On
    /// death the halved value is left as is, and Order resets f_moveSpeed on the next spawn.
    /// </summary>
    private IEnumerator SecDamage_Skill_IceSlow()
    {
        float f_prevSpeed = Syst_navMesh.speed;
        Syst_navMesh.speed = f_prevSpeed / 2;
        f_moveSpeed /= 2;       // 이동 루프는 매 프레임 f_moveSpeed 로 속도를 다시 맞춘다
        float f_time = 8f;
        while (is_search)
        {
            f_time -= Time.deltaTime;
            yield return null;
            if (f_time <= 0f)
                break;
        }
        if (!is_search)
            yield break;
        Syst_navMesh.speed = f_prevSpeed;
        f_moveSpeed *= 2;
        is_secDamage[1] = false;
    }
    /// <summary>
    /// Stops the agent for 3 seconds and plays the confuse animation. Meanwhile the movement loops
    /// keep the last destination and f_dis. Slot 1 stays blocked until the effect ends.
    /// </summary>
    private IEnumerator SecDamage_Skill_Confuse()
    {
        is_confuse = true;
        Anim_anim.SetBool("is_confuse", is_confuse);
        Syst_navMesh.Stop();
        float f_time = 3f;
        while (is_search)
        {
            f_time -= Time.deltaTime;
            yield return null;
            if (f_time <= 0f)
                break;
        }
        if (!is_search)
            yield break;
        Syst_navMesh.Resume();
        is_confuse = false;
        Anim_anim.SetBool("is_confuse", is_confuse);
        is_secDamage[1] = false;
    }
    /// <summary>
    /// Shows the damage number, applies the damage, then spawns a hit effect turned 180 degrees
    /// from the skill's yaw. For example, a yaw of 30 gives -150.
    /// </summary>
    private void SendDamageCenter(float f_senddamage, float f_skillAngle)
    {
        CS_uiManager.SkillDamageViewerPos(Trans_this.position, f_senddamage);
        HPControl(f_senddamage);
        CS_spawnManager.Spawn(SpawnList.Hit_Fire, EnemyClass.EClass_Null, false, Trans_this.position, f_skillAngle - 180, false);
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player_"))
        {

        }
    }
    /// <summary>
    /// The death branch runs only while is_search is still true, so HP dropping further below zero
    /// cannot kill twice. Clearing is_search here is what lets the movement loop exit into
    /// Die_Action. Set_EnemyState with Die drives no animator bool. Non-lethal hits replay the hit
    /// reaction only when one is not already playing, and the hit sound plays on every call.
    /// </summary>
    private void HPControl(float f_damage)
    {
        f_enemyHP -= f_damage;
        if (f_enemyHP <= 0f && is_search)
        {
            Syst_navMesh.Stop();
            is_search = false;
            State_curType = EnemyStateType.Die;
            Set_EnemyState(is_search);
            if (SpawnType == SpawnList.Enemy_Skull_Poison)
            {
                if (GObj_enemyAttackPoison != null)
                {
                    GObj_enemyAttackPoison.GetComponent<Enemy_Attack>().RestItem();
                }
            }
        }
        else if (!is_hit)
        {
            is_hit = true;
            State_curType = EnemyStateType.Hit;
            Set_EnemyState(is_hit);
        }
        CS_soundMaster.SoundCenter(AudioStateType.Effect_E_Hit);
    }
    /// <summary>
    /// Applies this enemy's kind and class damage to the player through UIManager.
    /// </summary>
    public void SubAttackCall()
    {
        CS_uiManager.EnemyDamage(SpawnType, EClass_Type);
    }
    #region EnemyItemInit
    /// <summary>
    /// Each class sets the attack range and post-attack delay and picks the visible gear. An
    /// EClass_Type outside these three cases leaves both values from the previous spawn. The Normal
    /// case indexes slots directly, so those gear slots must be filled.
    /// </summary>
    private void Init_EnemyItemSetting_Skull()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Hand_R].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false); ;
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(false);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Archers attack from 5 units, or 7 on Hard, and pause 4/3 seconds (about 1.33) after each
    /// shot.
    /// </summary>
    private void Init_EnemyItemSetting_SkullArchar()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Bow_L].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 5f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 5f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 7f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Both fire hands are shown, and every class attacks from 9 units with the same gear.
    /// </summary>
    private void Init_EnemyItemSetting_Mage()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.FireHand_L].gameObject.SetActive(true);
        Trans_enemyWeapon[(int)EnemyWeaponType.FireHand_R].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
        }
    }
    private void Init_EnemyItemSetting_Sword()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Skull_Sword].gameObject.SetActive(true);
        // Overrides the f_EClass value Init_EnemyItemSetting just set, shifting it down by one for
        // the sword animations. It must stay after that earlier call.
        Anim_anim.SetFloat("f_EClass", ((int)EClass_Type) - 1);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false); ;
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(false);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// The skull staff caster shows the wand. Its attack in EnemyAttacks spawns a bomb rather than
    /// a projectile.
    /// </summary>
    private void Init_EnemyItemSetting_MageStaff()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Skull_Wand].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Helmet].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Pants].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Overrides the collider and scale set earlier in Init_EnemyItemSetting. The bomb is half size
    /// and its collider becomes a trigger. No weapon is shown, so Mat_enemyWeapon ends up empty.
    /// Move_SkullBomb uses its own 1-unit threshold instead of f_attackDistance.
    /// </summary>
    private void Init_EnemyItemSetting_Bomb()
    {
        Trans_this.localScale = Vector3.one * 0.5f;
        Collider_this.isTrigger = true;
        Collider_this.center = Y(2f);
        Collider_this.size = XYZ(1.2f, 4f, 0.2f);
        f_attackDistance = 1.1f;
        foreach (GameObject GObj_element in GObj_enemyItem)
        {
            if (GObj_element != null)
                GObj_element.SetActive(false);
        }
    }
    /// <summary>
    /// The Normal case toggles only four slots, so other gear keeps whatever state the previous
    /// life of this pooled object left.
    /// </summary>
    private void Init_EnemyItemSetting_Orc()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Hand_R].gameObject.SetActive(true);
        if (SpawnType == SpawnList.Enemy_Orc_TypeB)
        {
            Trans_enemyWeapon[(int)EnemyWeaponType.Bow_L].gameObject.SetActive(true);
        }
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 1.5f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(false);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Mace orcs attack from 2 units in every class. Normal again toggles only four slots.
    /// </summary>
    private void Init_EnemyItemSetting_OrcMace()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Orc_Mace].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(false);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Same ranges and gear rules as the mace orc, with the axe shown instead.
    /// </summary>
    private void Init_EnemyItemSetting_OrcAxe()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Orc_Axe].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Shoulder_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(false);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(false);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 2f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Normal adds gloves and Hard adds gloves, boots and shirt. Slots not named keep their earlier
    /// state.
    /// </summary>
    private void Init_EnemyItemSetting_OrcMage()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Orc_Wand].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(true);
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                GObj_enemyItem[(int)EnemyItemType.Glove_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Glove_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_L].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.Boots_R].SetActive(true);
                GObj_enemyItem[(int)EnemyItemType.TShirt].SetActive(true);
                break;
        }

    }
    /// <summary>
    /// Every class gets the same 9-unit range and no gear.
    /// </summary>
    private void Init_EnemyItemSetting_OrcMageStaff()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Orc_Wand].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
            case EnemyClass.EClass_Normal:
            case EnemyClass.EClass_Hard:
                f_attackDistance = 9f;
                f_moveDelayTime = 4f / 3f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Zombies attack from 1.2 units with no gear in every class. Their halved agent speed comes
    /// from Set_MoveSpeed.
    /// </summary>
    private void Init_EnemyItemSetting_Zombie()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Hand_R].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
            case EnemyClass.EClass_Normal:
            case EnemyClass.EClass_Hard:
                f_attackDistance = 1.2f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Every class is bare with the skull wand and a 1.1-unit range.
    /// </summary>
    private void Init_EnemyItemSetting_SkullPoison()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Skull_Wand].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Shows both hands and leaves every class bare with a 1.1-unit range.
    /// </summary>
    private void Init_EnemyItemSetting_Mummy()
    {
        Trans_enemyWeapon[(int)EnemyWeaponType.Hand_R].gameObject.SetActive(true);
        Trans_enemyWeapon[(int)EnemyWeaponType.Mummy_Hand_L].gameObject.SetActive(true);
        switch (EClass_Type)
        {
            case EnemyClass.EClass_Easy:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Normal:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
            case EnemyClass.EClass_Hard:
                f_attackDistance = 1.1f;
                f_moveDelayTime = 0.5f;
                foreach (GameObject GObj_element in GObj_enemyItem)
                {
                    if (GObj_element != null)
                        GObj_element.SetActive(false);
                }
                break;
        }
    }
    #endregion
}
