/*
 * Builds and owns one object pool per spawnable kind (enemies, their projectiles, traps, the hit
 * effect, gold and item boxes) and routes every spawn and return request to the matching pool.
 * Awake creates each pool from its template transform. The spawn methods then take an object with
 * Newitem and, only when that is not null, hand it to a component on the object through Order or
 * Order_Event with type, position and angle data. Objects come back through RestItem, which must
 * map a SpawnList value to the same pool the spawn method drew it from. AllClear and
 * OnApplicationQuit call Clear and Dispose on all seventeen pools.
 */
using System.Collections ;
using System.Collections.Generic ;
using UnityEngine ;

/// <summary>
/// Every pool field stays null until Awake runs, so the spawn, return and clear methods only work
/// after this component has woken.
/// </summary>
public class SpawnManager : Root_Common
{
	/// <summary>
	/// Template for the hit effect. Its pool field is private, unlike the others, so other code
	/// reaches it only through Spawn and RestItem with SpawnList.Hit_Fire.
	/// </summary>
	public Transform Trans_hitFire ;
	Memory_Pool Pool_hitFire = null ;


	/// <summary>
	/// One shared pool serves all eight skull and mummy variants from a single template; the
	/// variant reaches the pooled object only as the type argument of Order or Order_Event.
	/// </summary>
	public Transform Trans_enemy ;
	public Memory_Pool Pool_enemy = null ;

    /// <summary>
    /// Projectile pools are drawn from by the six-argument Spawn overload and by Spawn_return_GObj,
    /// keyed by the attack type rather than the shooter's type.
    /// </summary>
    public Transform Trans_enemy_Archer_Arrow;
    public Memory_Pool Pool_enemy_Archer_Arrow = null;

    public Transform Trans_enemy_Mage_FireBall;
    public Memory_Pool Pool_enemy_Mage_FireBall = null;

	public Transform Trans_enemy_Attack_Poison ;
	public Memory_Pool Pool_enemy_Attack_Poison = null ;


	/// <summary>
	/// Despite the TypeA name, this pool serves all six orc variants grouped in Spawn and RestItem;
	/// the zombie pool below likewise serves types A to C.
	/// </summary>
	public Transform Trans_enemy_Orc_TypeA ;
	public Memory_Pool Pool_enemy_Orc_TypeA = null ;


	public Transform Trans_enemy_Zombie_TypeA ;
	public Memory_Pool Pool_enemy_Zombie_TypeA = null ;


	/// <summary>
	/// The item box, gold and boss box pools are reached only through Spawn_ItemBox, Spawn_Gold and
	/// Spwan_BossDrop; Spawn has no branch for them.
	/// </summary>
	public Transform Trans_dropItemBox ;
	public Memory_Pool Pool_dropItemBox = null ;

	public Transform Trans_enemy_Trap_UpDown ;
	public Memory_Pool Pool_enemy_Trap_UpDown = null ;

	public Transform Trans_enemy_PoisonTrap ;
	public Memory_Pool Pool_enemy_PoisonTrap = null ;


	public Transform Trans_item_Gold;
	public Memory_Pool Pool_item_Gold = null;




	/// <summary>
	/// Awake creates this pool with a count of one.
	/// </summary>
	public Transform Trans_enemyBossKnight ;
	public Memory_Pool Pool_enemyBossKnight = null ;


	public Transform Trans_enemyBoss_DarkWall ;
	public Memory_Pool Pool_enemyBoss_DarkWall = null ;

	public Transform Trans_enemyBoss_DarkBall ;
	public Memory_Pool Pool_enemyBoss_DarkBall = null ;


	public Transform Trans_bossDropItemBox_Normal ;
	public Memory_Pool Pool_bossDropItemBox_Normal = null ;
	

	public Transform Trans_bossDropItemBox_Rare ;
	public Memory_Pool Pool_bossDropItemBox_Rare = null ;
	

	public Transform Trans_bossDropItemBox_Epic ;
	public Memory_Pool Pool_bossDropItemBox_Epic = null ;
	

	/// <summary>
	/// Cached at the start of Awake, before any pool is created, because every Create call takes it
	/// as its third argument.
	/// </summary>
	Transform Trans_this;


	/// <summary>
	/// The counts passed to Create add up to 1811 across the seventeen pools: 300 each for the
	/// skull, arrow, fireball and orc pools, and as few as 1 for the boss knight.
	/// </summary>
	void Awake ()
	{
		/// 트랜스폼 참조 캐싱 ///
		Trans_this = transform ;



		/// 풀 생성 ///
		// 적 //
		Pool_enemy = new Memory_Pool () ;
		// Every template must be assigned. Reading .gameObject on an unassigned one throws before
		// Create runs, and Awake stops there, leaving that pool and every later one null.
		Pool_enemy.Create (Trans_enemy.gameObject,	300, Trans_this) ;


        // 적 데미지 관련 //

        // 궁수용 화살
        Pool_enemy_Archer_Arrow = new Memory_Pool() ;
        // The projectile, poison, trap and boss effect pools also pass the template's name as a
        // fourth argument to Create; the enemy, effect and item pools do not.
        Pool_enemy_Archer_Arrow.Create(Trans_enemy_Archer_Arrow.gameObject,300, Trans_this, Trans_enemy_Archer_Arrow.name);

        // 법사용 불 구슬 발싸
        Pool_enemy_Mage_FireBall = new Memory_Pool() ;
        Pool_enemy_Mage_FireBall.Create(Trans_enemy_Mage_FireBall.gameObject,300, Trans_this, Trans_enemy_Mage_FireBall.name);

        // 독샷
        Pool_enemy_Attack_Poison = new Memory_Pool () ;
		Pool_enemy_Attack_Poison.Create (Trans_enemy_Attack_Poison.gameObject,50,	Trans_this, Trans_enemy_Attack_Poison.name) ;

		// 플레이어 데미지 이펙트
		Pool_hitFire = new Memory_Pool () ;
		Pool_hitFire.Create (Trans_hitFire.gameObject,	20,	Trans_this) ;



		// 오크 //
		Pool_enemy_Orc_TypeA = new Memory_Pool () ;
		Pool_enemy_Orc_TypeA.Create (Trans_enemy_Orc_TypeA.gameObject,	300,	Trans_this) ;

		// 좀비 //
		Pool_enemy_Zombie_TypeA = new Memory_Pool () ;
		Pool_enemy_Zombie_TypeA.Create (Trans_enemy_Zombie_TypeA.gameObject,	200,	Trans_this) ;



		// 드랍 아이템 상자 //
		Pool_dropItemBox = new Memory_Pool () ;
		Pool_dropItemBox.Create (Trans_dropItemBox.gameObject,	50,	Trans_this) ;




		// 상하 트랩 //
		Pool_enemy_Trap_UpDown = new Memory_Pool () ;
		Pool_enemy_Trap_UpDown.Create (Trans_enemy_Trap_UpDown.gameObject,	30,	Trans_this) ;



		// 독 분사 트랩 //
		Pool_enemy_PoisonTrap = new Memory_Pool () ;
		Pool_enemy_PoisonTrap.Create (Trans_enemy_PoisonTrap.gameObject,	50,	Trans_this, Trans_enemy_PoisonTrap.name) ;



		// 골드 //
		Pool_item_Gold = new Memory_Pool () ;
		Pool_item_Gold.Create (Trans_item_Gold.gameObject,	100,	Trans_this) ;


		// 보스 몹 //
		Pool_enemyBossKnight = new Memory_Pool () ;
		Pool_enemyBossKnight.Create (Trans_enemyBossKnight.gameObject,	1,	Trans_this) ;


		// 보스 몹 관련 이펙트 //

		// 다크 불구슬 //
		Pool_enemyBoss_DarkBall = new Memory_Pool () ;
		Pool_enemyBoss_DarkBall.Create (Trans_enemyBoss_DarkBall.gameObject,	50,	Trans_this, Trans_enemyBoss_DarkBall.name) ;

		// 다크 불기둥 //
		Pool_enemyBoss_DarkWall = new Memory_Pool () ;
		Pool_enemyBoss_DarkWall.Create (Trans_enemyBoss_DarkWall.gameObject,	30,	Trans_this, Trans_enemyBoss_DarkWall.name) ;




		// 보스 전용 아이템 상자 //
		Pool_bossDropItemBox_Normal = new Memory_Pool () ;
		// Each boss box grade has its own template and a pool of ten; Spwan_BossDrop and RestItem
		// choose among the three by the grade's SpawnList value.
		Pool_bossDropItemBox_Normal.Create (Trans_bossDropItemBox_Normal.gameObject,	10,	Trans_this) ;
		

		Pool_bossDropItemBox_Rare = new Memory_Pool () ;
		Pool_bossDropItemBox_Rare.Create (Trans_bossDropItemBox_Rare.gameObject,	10,	Trans_this) ;
		

		Pool_bossDropItemBox_Epic = new Memory_Pool () ;
		Pool_bossDropItemBox_Epic.Create (Trans_bossDropItemBox_Epic.gameObject,	10,	Trans_this) ;


	}



	/// <summary>
	/// Calls Dispose on each of the seventeen pools. It depends on Awake having created all of
	/// them: a null field throws at its call, and the pools after it are not disposed.
	/// </summary>
	void OnApplicationQuit()
	{
		Pool_hitFire.Dispose () ;
		Pool_enemy.Dispose () ;
		Pool_enemy_Archer_Arrow.Dispose () ;
		Pool_enemy_Mage_FireBall.Dispose () ;
		Pool_enemy_Attack_Poison.Dispose () ;
		Pool_enemy_Orc_TypeA.Dispose () ;
		Pool_enemy_Zombie_TypeA.Dispose() ;
		Pool_enemy_Trap_UpDown.Dispose () ;
		Pool_enemy_PoisonTrap.Dispose () ;
		Pool_dropItemBox.Dispose () ;
		Pool_item_Gold.Dispose();
		Pool_enemyBossKnight.Dispose () ;
		Pool_enemyBoss_DarkBall.Dispose () ;
		Pool_enemyBoss_DarkWall.Dispose () ;
		Pool_bossDropItemBox_Normal.Dispose () ;
		Pool_bossDropItemBox_Rare.Dispose () ;
		Pool_bossDropItemBox_Epic.Dispose () ;
	}


	/// <summary>
	/// Runs as a coroutine. All seventeen Clear calls happen on its first step, before the yield,
	/// so a caller waiting on it through StartCoroutine resumes one frame after the pools were
	/// cleared.
	/// </summary>
	public	IEnumerator	AllClear()
	{
		Pool_enemy.Clear ();
		Pool_enemy_Archer_Arrow.Clear ();
		Pool_enemy_Mage_FireBall.Clear ();
		Pool_enemy_Attack_Poison.Clear ();
		Pool_hitFire.Clear ();
		Pool_enemy_Orc_TypeA.Clear ();
		Pool_enemy_Zombie_TypeA.Clear ();
		Pool_enemy_Trap_UpDown.Clear ();
		Pool_enemy_PoisonTrap.Clear ();
		Pool_dropItemBox.Clear ();
		Pool_item_Gold.Clear();
		Pool_enemyBossKnight.Clear ();
		Pool_enemyBoss_DarkBall.Clear ();
		Pool_enemyBoss_DarkWall.Clear ();
		Pool_bossDropItemBox_Normal.Clear ();
		Pool_bossDropItemBox_Rare.Clear ();
		Pool_bossDropItemBox_Epic.Clear ();


		yield return null;
	}



	/// <summary>
	/// Spawns enemies, traps and the hit effect. _spawnType picks the pool and is also forwarded to
	/// the object's Order. For example, Enemy_Orc_Mage takes an object from Pool_enemy_Orc_TypeA
	/// and calls Enemy_NavMeshMove.Order with Enemy_Orc_Mage. Types with no branch here, such as
	/// projectiles, gold and item boxes, only log a message.
	/// </summary>
	public	void	Spawn(SpawnList _spawnType,
					EnemyClass _EClassType, bool _is_stealth,
					Vector3 Vec3_startPos, float f_angle,
                    bool is_lockedRoom)
	{
		GameObject GObj_item = null ;

		// The hit effect receives only the position and angle; the class, stealth and room
		// arguments play no part for it.
		if ( _spawnType == SpawnList.Hit_Fire )
		{
			GObj_item = Pool_hitFire.Newitem () ;

			if (GObj_item != null)
				GObj_item.GetComponent<HitEffect> ().Order (Vec3_startPos, f_angle) ;
		}

		else if ( _spawnType == SpawnList.Enemy_Skull || _spawnType == SpawnList.Enemy_Skull_Archar || _spawnType == SpawnList.Enemy_Skull_Mage || _spawnType == SpawnList.Enemy_Skull_Sword || _spawnType == SpawnList.Enemy_Skull_MageStaff || _spawnType == SpawnList.Enemy_Skull_Poison || _spawnType == SpawnList.Enemy_Mummy || _spawnType == SpawnList.Enemy_Skull_Bomb)
		{
			// When Newitem returns null the call is a silent no-op: nothing is ordered and no
			// message is logged.
			GObj_item = Pool_enemy.Newitem () ;
			
			if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_NavMeshMove>().Order(_spawnType, _EClassType,
                    _is_stealth, Vec3_startPos, f_angle, is_lockedRoom);
            }

        }

		else if ( _spawnType == SpawnList.Enemy_Orc_TypeA || _spawnType == SpawnList.Enemy_Orc_TypeA_Mace || _spawnType == SpawnList.Enemy_Orc_TypeB || _spawnType == SpawnList.Enemy_Orc_TypeB_Axe || _spawnType == SpawnList.Enemy_Orc_Mage || _spawnType == SpawnList.Enemy_Orc_MageStaff )
		{
			GObj_item = Pool_enemy_Orc_TypeA.Newitem () ;
			
			if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_NavMeshMove>().Order(_spawnType, _EClassType,
                    _is_stealth, Vec3_startPos, f_angle, is_lockedRoom);
            }
        }


		else if ( _spawnType == SpawnList.Enemy_Zombie_TypeA || _spawnType == SpawnList.Enemy_Zombie_TypeB || _spawnType == SpawnList.Enemy_Zombie_TypeC )
		{
			GObj_item = Pool_enemy_Zombie_TypeA.Newitem () ;
			
			if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_NavMeshMove>().Order(_spawnType, _EClassType,
                    _is_stealth, Vec3_startPos, f_angle, is_lockedRoom);
            }
        }



		else if ( _spawnType == SpawnList.Enemy_Trap_UpDown )
		{
			GObj_item = Pool_enemy_Trap_UpDown.Newitem () ;
			
			if (GObj_item != null)
            {
                // The up-down trap's Enemy_Trap sits on the first child rather than the root.
                // GetChild(0) throws if the pooled object has no children. This Order receives no
                // position or angle.
                GObj_item.transform.GetChild(0).GetComponent<Enemy_Trap>().Order();
            }
        }

        else if (_spawnType == SpawnList.Enemy_PoisonTrap)
        {
            GObj_item = Pool_enemy_PoisonTrap.Newitem();

            if (GObj_item != null)
            {
                // The poison trap is driven by Enemy_Attack, like the projectiles, but receives
                // _spawnType itself as its type.
                GObj_item.GetComponent<Enemy_Attack>().Order(_spawnType, _EClassType, Vec3_startPos, f_angle);
            }
        }

        else if (_spawnType == SpawnList.Enemy_BossKnight)
        {
            GObj_item = Pool_enemyBossKnight.Newitem();

            if (GObj_item != null)
            {
                // The boss knight's Order takes no stealth flag; the class, position, angle and
                // locked-room flag are passed on.
                GObj_item.GetComponent<Enemy_Boss_knight>().Order(_spawnType, _EClassType,
                    Vec3_startPos, f_angle, is_lockedRoom);
            }
        }

        else
			Debug.Log("not used.");
	}


    /// <summary>
    /// Spawns projectiles. _spawnType picks the pool, while _spawnTypeOrignal is what
    /// Enemy_Attack.Order receives. For example, Enemy_AttackType_Arrow with an original type of
    /// Enemy_Skull_Archar draws from Pool_enemy_Archer_Arrow and orders it with Enemy_Skull_Archar.
    /// Any other _spawnType does nothing and logs nothing.
    /// </summary>
    public void Spawn(SpawnList _spawnType, SpawnList _spawnTypeOrignal,
                    EnemyClass _EClassType, bool _is_stealth,
                    Vector3 Vec3_startPos, float f_angle)
    {
        GameObject GObj_item = null;

        if (_spawnType == SpawnList.Enemy_AttackType_Arrow)
        {
            GObj_item = Pool_enemy_Archer_Arrow.Newitem();

            if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_Attack>().Order(_spawnTypeOrignal, _EClassType,
                    Vec3_startPos, f_angle);
            }
        }
		else if (_spawnType == SpawnList.Enemy_AttackType_FireBall)
		{
			GObj_item = Pool_enemy_Mage_FireBall.Newitem () ;

			if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_Attack>().Order(_spawnTypeOrignal, _EClassType,
                    Vec3_startPos, f_angle);
            }
        }
        else if (_spawnType == SpawnList.Enemy_AttackType_Poison)
        {
            GObj_item = Pool_enemy_Attack_Poison.Newitem();

            if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_Attack>().Order(_spawnTypeOrignal, _EClassType,
                    Vec3_startPos, f_angle);
            }
        }

        else if (_spawnType == SpawnList.EnemyBoss_DarkBall)
        {
            GObj_item = Pool_enemyBoss_DarkBall.Newitem();

            if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_Attack>().Order(_spawnTypeOrignal, _EClassType,
                    Vec3_startPos, f_angle);
            }
        }

        else if (_spawnType == SpawnList.EnemyBoss_DarkWall)
        {
            GObj_item = Pool_enemyBoss_DarkWall.Newitem();

            if (GObj_item != null)
            {
                GObj_item.GetComponent<Enemy_Attack>().Order(_spawnTypeOrignal, _EClassType,
                    Vec3_startPos, f_angle);
            }
        }
    }

    /// <summary>
    /// Works like the projectile Spawn, but only for Enemy_AttackType_Poison, and returns the
    /// object so the caller keeps a handle on it. Any other type, or a null from Newitem, yields
    /// null.
    /// </summary>
    public GameObject Spawn_return_GObj(SpawnList _spawnType, SpawnList _spawnTypeOrignal,
                    EnemyClass _EClassType, bool _is_stealth,
                    Vector3 Vec3_startPos, float f_angle)
    {
        GameObject GObj_item = null;

        switch (_spawnType)
        {
            case SpawnList.Enemy_AttackType_Poison:
                GObj_item = Pool_enemy_Attack_Poison.Newitem();

                if (GObj_item != null)
                {
                    GObj_item.GetComponent<Enemy_Attack>().Order(_spawnTypeOrignal, _EClassType,
                        Vec3_startPos, f_angle);
                }
                break;
        }

        return GObj_item;
    }

	/// <summary>
	/// Event spawn for the skull, orc and zombie groups only. It calls Order_Event instead of
	/// Order, passing is_event where Spawn passes the locked-room flag, and reports whether an
	/// object was obtained.
	/// </summary>
	public	bool	Spawn_return_BOOL (SpawnList _spawnType,
										EnemyClass _EClassType, bool _is_stealth,
										Vector3 Vec3_startPos, float f_angle, bool is_event)
	{
		GameObject GObj_item = null ;

		if ( _spawnType == SpawnList.Enemy_Skull || _spawnType == SpawnList.Enemy_Skull_Archar || _spawnType == SpawnList.Enemy_Skull_Mage || _spawnType == SpawnList.Enemy_Skull_Sword || _spawnType == SpawnList.Enemy_Skull_MageStaff || _spawnType == SpawnList.Enemy_Skull_Poison || _spawnType == SpawnList.Enemy_Mummy || _spawnType == SpawnList.Enemy_Skull_Bomb)
		{
			GObj_item = Pool_enemy.Newitem () ;
			
			if (GObj_item != null)
				GObj_item.GetComponent<Enemy_NavMeshMove> ().Order_Event (_spawnType, _EClassType,
                    _is_stealth, Vec3_startPos, f_angle, is_event) ;
		}

		else if ( _spawnType == SpawnList.Enemy_Orc_TypeA || _spawnType == SpawnList.Enemy_Orc_TypeA_Mace || _spawnType == SpawnList.Enemy_Orc_TypeB || _spawnType == SpawnList.Enemy_Orc_TypeB_Axe || _spawnType == SpawnList.Enemy_Orc_Mage || _spawnType == SpawnList.Enemy_Orc_MageStaff )
		{
			GObj_item = Pool_enemy_Orc_TypeA.Newitem () ;
			
			if (GObj_item != null)
				GObj_item.GetComponent<Enemy_NavMeshMove> ().Order_Event (_spawnType, _EClassType,
                    _is_stealth, Vec3_startPos, f_angle, is_event) ;
		}


		else if ( _spawnType == SpawnList.Enemy_Zombie_TypeA || _spawnType == SpawnList.Enemy_Zombie_TypeB || _spawnType == SpawnList.Enemy_Zombie_TypeC )
		{
			GObj_item = Pool_enemy_Zombie_TypeA.Newitem () ;
			
			if (GObj_item != null)
				GObj_item.GetComponent<Enemy_NavMeshMove> ().Order_Event (_spawnType, _EClassType,
                    _is_stealth, Vec3_startPos, f_angle, is_event) ;
		}

		// True exactly when an object was taken from a pool and ordered. It is false both when
		// Newitem returned null and when _spawnType matched none of the three groups.
		bool b_isPool = true ;

		if ( GObj_item == null )
			b_isPool = false ;


		return	b_isPool ;
	}


	/// <summary>
	/// Only SpawnList.Gold spawns anything; the amount and the position go to Gold_viewDelay.Order.
	/// </summary>
	public	void	Spawn_Gold(SpawnList _spawnType, int i_gold, Vector3 Vec3_pos)
	{
		GameObject GObj_item = null;

		if (_spawnType == SpawnList.Gold)
		{
			GObj_item = Pool_item_Gold.Newitem();

			if (GObj_item != null)
				GObj_item.GetComponent<Gold_viewDelay>().Order(i_gold, Vec3_pos);
		}
	}



	/// <summary>
	/// Only SpawnList.DropItemBox spawns anything; the position, item type and grade are passed on
	/// to the DropItemBox component.
	/// </summary>
	public	void	Spawn_ItemBox(SpawnList _spawnType, Vector3 Vec3_pos, ItemType _type, ItemGrade _grade)
	{
		GameObject GObj_item = null ;

		if (_spawnType == SpawnList.DropItemBox)
		{
			GObj_item = Pool_dropItemBox.Newitem () ;
			
			if (GObj_item != null)
				GObj_item.transform.GetComponent<DropItemBox>().Order(Vec3_pos, _type, _grade) ;
		}
	}

	/// <summary>
	/// The grade's SpawnList value both picks the pool and is passed to FixItemBox.Order. Any value
	/// other than the three boss box grades does nothing.
	/// </summary>
	public	void	Spwan_BossDrop(SpawnList _spawnType, Vector3 Vec3_pos)
	{
		GameObject GObj_item = null ;

		switch ( _spawnType )
		{
			case SpawnList.BossDropItemBox_Normal :
				GObj_item = Pool_bossDropItemBox_Normal.Newitem () ;
			
				if (GObj_item != null)
					GObj_item.transform.GetComponent<FixItemBox> ().Order (_spawnType, Vec3_pos) ;

				break;


			case SpawnList.BossDropItemBox_Rare :
				GObj_item = Pool_bossDropItemBox_Rare.Newitem () ;
			
				if (GObj_item != null)
					GObj_item.transform.GetComponent<FixItemBox> ().Order (_spawnType, Vec3_pos) ;

				break;


			case SpawnList.BossDropItemBox_Epic :
				GObj_item = Pool_bossDropItemBox_Epic.Newitem () ;
			
				if (GObj_item != null)
					GObj_item.transform.GetComponent<FixItemBox> ().Order (_spawnType, Vec3_pos) ;

				break;
		}
	}

	
	/// <summary>
	/// Returns an object to a pool, chosen by the same SpawnList groups the spawn methods use. A
	/// projectile must be returned under its attack type, such as Enemy_AttackType_Arrow, not under
	/// the shooter type given to Order. Enemy_Skull_Archar would send it to Pool_enemy's RestItem
	/// instead.
	/// </summary>
	public	void	RestItem(SpawnList _type, GameObject GObj_item)
	{
		// A new enemy variant must join its group here as well as in Spawn and Spawn_return_BOOL.
		// Otherwise its objects fall through to the final log and reach no pool.
		if ( _type == SpawnList.Hit_Fire )
			Pool_hitFire.RestItem (GObj_item) ;
		
		else if ( _type == SpawnList.Enemy_Skull || _type == SpawnList.Enemy_Skull_Archar || _type == SpawnList.Enemy_Skull_Mage || _type == SpawnList.Enemy_Skull_Sword || _type == SpawnList.Enemy_Skull_MageStaff || _type == SpawnList.Enemy_Skull_Poison || _type == SpawnList.Enemy_Mummy || _type == SpawnList.Enemy_Skull_Bomb)
			Pool_enemy.RestItem (GObj_item) ;

        else if (_type == SpawnList.Enemy_AttackType_Arrow)
        {
            Pool_enemy_Archer_Arrow.RestItem(GObj_item);
        }
		else if (_type == SpawnList.Enemy_AttackType_FireBall)
		{
			Pool_enemy_Mage_FireBall.RestItem (GObj_item) ;
		}
        else if (_type == SpawnList.Enemy_AttackType_Poison)
        {
            Pool_enemy_Attack_Poison.RestItem(GObj_item);
        }

		else if ( _type == SpawnList.DropItemBox )
			Pool_dropItemBox.RestItem (GObj_item) ;

		else if (_type == SpawnList.Gold)
			Pool_item_Gold.RestItem(GObj_item);

		else if ( _type == SpawnList.Enemy_Trap_UpDown )
			Pool_enemy_Trap_UpDown.RestItem (GObj_item) ;

        else if (_type == SpawnList.Enemy_PoisonTrap)
            Pool_enemy_PoisonTrap.RestItem(GObj_item);


        else if ( _type == SpawnList.Enemy_Orc_TypeA || _type == SpawnList.Enemy_Orc_TypeA_Mace || _type == SpawnList.Enemy_Orc_TypeB || _type == SpawnList.Enemy_Orc_TypeB_Axe || _type == SpawnList.Enemy_Orc_Mage || _type == SpawnList.Enemy_Orc_MageStaff )
			Pool_enemy_Orc_TypeA.RestItem (GObj_item) ;

		else if ( _type == SpawnList.Enemy_Zombie_TypeA || _type == SpawnList.Enemy_Zombie_TypeB || _type == SpawnList.Enemy_Zombie_TypeC )
			Pool_enemy_Zombie_TypeA.RestItem (GObj_item) ;


        else if (_type == SpawnList.Enemy_BossKnight)
            Pool_enemyBossKnight.RestItem(GObj_item);

        else if (_type == SpawnList.EnemyBoss_DarkBall)
            Pool_enemyBoss_DarkBall.RestItem(GObj_item);

        else if (_type == SpawnList.EnemyBoss_DarkWall)
            Pool_enemyBoss_DarkWall.RestItem(GObj_item);


        else if (_type == SpawnList.BossDropItemBox_Normal)
			Pool_bossDropItemBox_Normal.RestItem (GObj_item) ;

		else if (_type == SpawnList.BossDropItemBox_Rare)
			Pool_bossDropItemBox_Rare.RestItem (GObj_item) ;

		else if (_type == SpawnList.BossDropItemBox_Epic)
			Pool_bossDropItemBox_Epic.RestItem (GObj_item) ;

		else
			Debug.Log("not used.");
	}

}
