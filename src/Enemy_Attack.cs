/*
 * Drives one reusable enemy attack object. Order places and aims it, picks its attack kind from
 * the GameObject name, and starts a timed coroutine for that kind. Traps, boss walls and poison
 * jets stay in place for a fixed time, while other kinds fly forward for up to 5 seconds. A touch
 * on the player reports damage to the UI manager. Each coroutine ends through RestItem, which
 * clears is_play, moves the object away and, a frame later, hands it back to the spawn manager.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Attack : Root_Common {

	public Root_Common.SpawnList SpawnType;
	public Root_Common.EnemyClass EClass_Type; // Easy, Normal, Hard
	/// <summary>
	/// Keeps its previous value when Order finds no matching name, so such an object is treated as
	/// an arrow.
	/// </summary>
	public Root_Common.SpawnList _EAT= Root_Common.SpawnList.Enemy_AttackType_Arrow;

	Transform Trans_this;

	/// <summary>
	/// Gates damage in OnTriggerEnter and keeps Move's loop running. RestItem_ clears it.
	/// </summary>
	bool is_play= false;

	UIManager CS_uiMaster;
	SpawnManager CS_spawnMaster;
	PlayerControl CS_player;

	ParticleSystem PSystem_this;

	public float f_speed= 6.0f;

	// Use this for initialization
	void Awake()
	{
		Trans_this= transform;

		// Each lookup needs an object with that tag in the scene.
		if( CS_uiMaster == null)
		{ 	CS_uiMaster = GameObject.FindWithTag("UIManager").GetComponent("UIManager") as UIManager;	}
		
		if( CS_spawnMaster == null)
		{	CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent("SpawnManager") as SpawnManager;	}
		
		if( CS_player == null)
		{	CS_player = GameObject.FindWithTag("Player_").GetComponent("PlayerControl") as PlayerControl;	}

		if( PSystem_this == null)
		{	PSystem_this = GetComponent<ParticleSystem>();	}
	}

	void Start () {
	
	}

//==============================================================================================================

	public void Order(Root_Common.SpawnList _sType, Root_Common.EnemyClass _eClass, Vector3 Vec3_startPos, float f_angle)
	{
		// Repeats the Awake lookups, filling any reference that is still null.
		if( CS_uiMaster == null)
		{ 	CS_uiMaster = GameObject.FindWithTag("UIManager").GetComponent("UIManager") as UIManager;	}
		
		if( CS_spawnMaster == null)
		{	CS_spawnMaster = GameObject.FindWithTag("SpawnCenter").GetComponent("SpawnManager") as SpawnManager;	}
		
		if( CS_player == null)
		{	CS_player = GameObject.FindWithTag("Player_").GetComponent("PlayerControl") as PlayerControl;	}

		if( PSystem_this == null)
		{	PSystem_this = GetComponent<ParticleSystem>();	}

		SpawnType = _sType;
		EClass_Type = _eClass;

		Trans_this.position = Vec3_startPos;
		// Only yaw is set. For example, f_angle 90 turns local forward to world +X, so Move
		// travels along X.
		Trans_this.eulerAngles = Vector3.up * f_angle;
		is_play = true;

		// The attack kind comes from an exact match on the GameObject name.
		if( gameObject.name.Equals("Skull_mage_fire_FireBall"))
		{
			_EAT = Root_Common.SpawnList.Enemy_AttackType_FireBall;
			Enemy_FireBallTypeSize_Init();
		}
		else if( gameObject.name.Equals("Skull_archer_arrow"))
		{
			_EAT = Root_Common.SpawnList.Enemy_AttackType_Arrow;
		}
		else if( gameObject.name.Equals("Poison_trap"))
		{
			_EAT = Root_Common.SpawnList.Enemy_PoisonTrap;
		}
		else if( gameObject.name.Equals("Enemy_Attack_Poison"))
		{
			_EAT = Root_Common.SpawnList.Enemy_AttackType_Poison;
		}
		else if( gameObject.name.Equals("Enemy_DarkWall"))
		{
			_EAT = Root_Common.SpawnList.EnemyBoss_DarkWall;
		}
		else if( gameObject.name.Equals("Enemy_DarkBall"))
		{
			_EAT = Root_Common.SpawnList.EnemyBoss_DarkBall;
			// The dark ball's size is set here, not by Enemy_FireBallTypeSize_Init.
			PSystem_this.startSize = 1.5f;
		}

		if( _EAT == Root_Common.SpawnList.Enemy_PoisonTrap)
		{	StartCoroutine( PoisonTrap());		}
		else if( _EAT == Root_Common.SpawnList.EnemyBoss_DarkWall)
		{	StartCoroutine( BossWall());		}
		else if( _EAT == Root_Common.SpawnList.Enemy_AttackType_Poison)
		{	StartCoroutine( PoisonJet_Attack());		}
		else
		{	StartCoroutine( Move());		}
	}

//==============================================================================================================

	// 타입 미세 조절
	private void Enemy_FireBallTypeSize_Init()
	{
		// Easy keeps 0.2, Normal uses 0.4 and Hard uses 0.65.
		PSystem_this.startSize = 0.2f;
		switch( EClass_Type)
		{
		case Root_Common.EnemyClass.EClass_Easy:	break;
		case Root_Common.EnemyClass.EClass_Normal:	PSystem_this.startSize = 0.4f;	break;
		case Root_Common.EnemyClass.EClass_Hard:	PSystem_this.startSize = 0.65f;	break;
		}
	}

	// 보스 몹 벽 일때
	IEnumerator BossWall()
	{
		// Counts down scaled time, so pausing Time.timeScale stretches the wall's life.
		float _f_time = 11.0f;
		while( _f_time > 0.0f)
		{
			_f_time -= Time.deltaTime;
			yield return null;
		}
		RestItem();
	}

	// 함정 생성 일때
	IEnumerator PoisonTrap()
	{
		float _f_time = 5f;
		while( _f_time > 0.0f)
		{
			_f_time -= Time.deltaTime;
			yield return null;
		}
		RestItem();
	}

	// Enemy attack 독입니다.
	IEnumerator PoisonJet_Attack()
	{
		float _f_time = 0.5f;
		while( _f_time > 0.0f)
		{
			_f_time -= Time.deltaTime;
			yield return null;
		}
		RestItem();
	}

	// Enemy 공통 Move
	IEnumerator Move()
	{
		// At f_speed 6 the attack covers about 30 units in 5 seconds. The loop also stops early
		// once is_play goes false.
		float _f_time = 5.0f;
		while( is_play)
		{
			_f_time -= Time.deltaTime;
			Trans_this.Translate( Vector3.forward * f_speed * Time.deltaTime);
			yield return null;			
			// Checked after the yield, so the last step still moves before the loop exits.
			if( _f_time <= 0.0f)
			{	break;			}
		}
		RestItem();
	}

//==============================================================================================================

	void OnTriggerEnter(Collider other)
	{
		if( is_play && other.CompareTag("Player_"))
		{
			// Traps and boss walls stay after hitting the player, so a later entry can hurt again.
			// Other kinds end on the first hit.
			if( _EAT == Root_Common.SpawnList.Enemy_PoisonTrap)
			{
				CS_uiMaster.EnemyPoisonTrapDamage();
			}
			else if( _EAT == Root_Common.SpawnList.EnemyBoss_DarkWall)
			{
				CS_uiMaster.EnemyDamage( SpawnType, EClass_Type);
			}
			else
			{
				CS_uiMaster.EnemyDamage( SpawnType, EClass_Type);
				RestItem();
			}
		}
		else if( other.CompareTag("EnemyAttack")){}
		else if( other.CompareTag("PlayerSkill")){}
		else if( other.CompareTag("Enemy")){}
		else if( other.CompareTag("SpawnArea")){}
		else if( other.CompareTag("Untagged"))   //벽 일때 들어옴
			RestItem();
	}

//==============================================================================================================

	public void RestItem()
	{
		// Runs as a coroutine so the hand-back to the pool waits one frame.
		StartCoroutine( RestItem_());
	}

	IEnumerator RestItem_()
	{
		is_play = false;
		// Parks the object at (500, 500, 500) for that frame before the spawn manager takes it
		// back.
		Trans_this.position = Vector3.one * 500.0f;
		yield return null;

		CS_spawnMaster.RestItem(_EAT, gameObject);
	}

//==============================================================================================================

	public void PlayerHit_PoisonJet()
	{	CS_uiMaster.EnemyDamage( SpawnType, EClass_Type);	}

}
