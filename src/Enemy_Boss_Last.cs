using UnityEngine;
using System.Collections;

/// <summary>
/// Boss driven by one coroutine loop (SpawnPlay) that Order starts; the loop runs while is_play is
/// true, and once HP reaches zero it ends and the death sequence runs.
/// </summary>
public class Enemy_Boss_Last : Root_Common
{
	//FMS STATE
	enum FSM_State
	{
		FSM_Move,	//랜덤 스팟을 찾아 재배치
		FSM_DarkBall,	//디크볼을 발사하는 패턴
		FSM_DarkWall,	//유저 주변에서 폭팔하게 보내는 패턴
	}
	private Transform[] Trans_spawnPos_BossRoom;	//보스방 입장시 초기 스폰위치 변수

	public EnemyClass EClass_Type;	//보스 에너미의 수준
	public SpawnList SpawnType = SpawnList.Enemy_BossSummoner;	//본인의 타입 선언 : 소환몹
	private SpawnManager CS_spawnManager;		//스폰매니져 스크립트
	private UIManager CS_uiManager;				//UIManager 스크립트
	private SoundManger CS_soundMaster;			//사운드매니져 스크립트
	public ExplosionLimit CS_explosion;	//파티클 폭팔 스크립트

	private PlayerControl CS_player;			//컨트롤러 스크립트
	public Transform Trans_attackPoint;		//공격포인트
	private Transform Trans_this;				//본 트랜스폼
	private bool[] is_secDamage; //중복
	private bool is_hit;						//기본공격에 맞을 때
	private Animator Anim_anim;					//애니메이션
	private NavMeshAgent Syst_navMesh;	//NavMesh 
	public float f_moveSpeed;		//보스몹의 기본 이동 속도
	private Transform Trans_player;				//Player_ 태그를 가진 캐릭터의 Transform
	public int i_enemyHPMax;						//보스몹의 최대 HP
	private float f_enemyHP;						//보스몹의 현재 HP
	public GameObject GObj_lockDoor;		//보스존 진입시

	private bool is_play;							//보스의 실행 여부

	private bool is_confuse;						//혼란상태
	private float f_shieldPercentBase = 0.78f; 		//보스의 보호막 78%

	/// <summary>
	/// Relative weights, not true percentages: they sum to 102. The order must match FSM_State,
	/// because FSMPercent returns an array index that SpawnPlay compares against the enum values.
	/// </summary>
	private int[] i_FSM_StateType = { 15, 57, 30 };	//확률 : Move 15%, DarkBall 57%, DarkWall 30%

	public Transform Trans_spawnBossRoom;	//보스방 입장시 초기 스폰위치 변수
	
	/// <summary>
	/// Yaw offsets for each dark ball. Attack_DarkBall fires at most 7 balls and indexes this array
	/// by ball number, so a larger count needs more entries here.
	/// </summary>
	float[] f_ballAngle = { 0f, 30f, -30f, 60f, -60f, -90f, 90f };
	
	void Awake()
	{
		Trans_this = transform;		//본 트랜스폼
		Syst_navMesh = GetComponent<NavMeshAgent>();		//대상의 움직임을 조정하기 위한 NavMeshAgent
		Anim_anim = GetComponent<Animator>();	//애니메이션 장착


		// Trans_spawnBossRoom must be assigned before Awake. Each of its children becomes a spot
		// for Move and DarkWall, so it needs at least one child.
		Trans_spawnPos_BossRoom = new Transform[Trans_spawnBossRoom.childCount];	//보스방의 스폰포인트의 수만큼 보스방 진입 스폰 포인트의 수를 정한다.
		for (int i = 0; i < Trans_spawnPos_BossRoom.Length; i++)		//보스방 진입 스폰 포인트의 수만큼
		{
			Trans_spawnPos_BossRoom[i] = Trans_spawnBossRoom.GetChild(i);	//길이만큼 넣는다.

		}
		is_secDamage = new bool[2];
		is_secDamage[0] = false;
		is_secDamage[1] = false;
	}

	void Set_MoveSpeed(float f_speed)
	{
		Syst_navMesh.speed = f_speed;		//목표물로 이동하는 속도
		// Only the animator value is clamped: any speed under 4, including 0 while attacking, is
		// sent to the animator as 0.2. The NavMeshAgent keeps the real speed.
		if (f_speed < 4f)
		{
			f_speed = 0.2f;	//recast조절
		}
		Anim_anim.SetFloat("f_speed", f_speed);		//속도에 따른 움직임

	}
	/***********************************************/
	/// <summary>
	/// 컨트롤러에서 보스몬스터를 소환할 경우 Order함수를 실행한다.
	/// </summary>
	/***********************************************/
	public void Order()
	{
		// Lookups by tag are cached, so calling Order again does not search the scene again.
		if (CS_spawnManager == null)
		{
			CS_spawnManager = GameObject.FindWithTag("SpawnCenter").GetComponent<SpawnManager>();
		}

		if (CS_uiManager == null)	//uiManager변수가 비어있을 경우
		{
			CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
		}

		if (CS_soundMaster == null)
		{
			CS_soundMaster = GameObject.FindWithTag("SoundCenter").GetComponent<SoundManger>();
		}

		if (CS_player == null)	//player변수가 비어있을 경우
		{
			CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
		}

		if (Trans_player == null)
		{
			Trans_player = GameObject.FindWithTag("Player_").transform;
		}

		is_play = true;	//활성화
        // This overwrites the inspector value of i_enemyHPMax, and HP is refilled every time Order
        // runs.
        f_enemyHP = i_enemyHPMax = CS_uiManager.EnemyMaxHP(SpawnType, EClass_Type);	//HP는 UI매니져에서 지정해준다.

        Set_MoveSpeed(f_moveSpeed);	//이동속도를 지정해준다.

        //UI표시
        CS_uiManager.BossHPBarCenter(is_play);
       
		StartCoroutine(SpawnPlay());	//코루틴 시작
    }
	/***********************************************/
	/// <summary>
	/// 회의록에 앉혀진 FSM상태 확률에 따라 함수 실행
	/// </summary>
	/***********************************************/
	IEnumerator SpawnPlay()
	{
		
		// Summed once when the loop starts, so changing the weights during the fight has no
		// effect.
		int _i_FSMTotal = i_FSM_StateType[0] + i_FSM_StateType[1] + i_FSM_StateType[2];	//15 + 57 + 30 = 102

		while (is_play)	//활성화되있는동안에
		{
			switch (FSMPercent(_i_FSMTotal))	//FSM의 랜덤함수를 실행하여 상태에 따라 실행한다.
			{
				case (int)FSM_State.FSM_Move:	//Move
					yield return StartCoroutine(Move());
					break;

				case (int)FSM_State.FSM_DarkBall:	//DarkBall
                    yield return StartCoroutine(Attack_DarkBall());
					break;
				case (int)FSM_State.FSM_DarkWall:	//DarkWall
                    yield return StartCoroutine(Attack_DarkWall());
					break;

                default:
                    break;
			}
			// Short pause of about one frame between states.
			yield return new WaitForSeconds(Time.deltaTime);	//유니티 매니져가 이용

		}

        //보스몹 다 죽었을 때
        Die_Action();
	}
	/***********************************************/
	/// <summary>
	/// FSM 랜덤함수
	/// </summary>
	/// <param name="i_max">함수의 합계</param>
	/// <returns></returns>
	/***********************************************/
	int FSMPercent(int i_max)
	{
		// Subtracts each weight in order and returns the first index where the remainder reaches
		// zero or less. For example, roll 20: 20-15=5, then 5-57<0, so DarkBall. Roll 15 gives
		// Move.
		int i_random = iRand(i_max);

		for (int i = 0; i < i_FSM_StateType.Length; i++)
		{
			i_random -= i_FSM_StateType[i];		//ex) d6 -= d8 ...

			if (i_random <= 0)									//d6의 수치가 0보다 같거나 낮을 경우
			{
                return (i);								//결괏값 리턴
			}
		}

		// Fallback for a roll larger than the weight total.
		return (int)FSM_State.FSM_DarkWall;
	}


	IEnumerator Move()
	{
		float _f_time = fRand(1f, 3f);			//보스몹이 Move하는 시간을 1 ~ 3초안에서 결정

		Syst_navMesh.destination = Char_BackPos();	//보스몹의 목표위치는 Random position 을 표시하는 함수

		while (is_play)							//활성화중일때
		{
			_f_time -= Time.deltaTime;			//한프레임마다 계산

			if (_f_time <= 0f)					//move의 시간이 0보다 같거나 낮아질 경우
			{
				break;							//나간다.
			}

			yield return null;					//유니티 매니져가 이용
		}

		yield return null;						//유니티 매니져가 이용
	}

	Vector3 Char_BackPos()
	{
        
		int i_find = iRand(Trans_spawnPos_BossRoom.Length - 1);
        
        return Trans_spawnPos_BossRoom[i_find].position;	//랜덤스폰 정중앙		
	}

	/* Skill */

	float Skill_DarkWall_Angle()
	{
		return (fRand(0f, 360f));
	}

	IEnumerator Attack_DarkBall()
	{
		//보스방 입장했을 때 캐릭터 바라보기
		Trans_this.LookAt(Trans_player.position);
        //보스방안 캐릭터와 붙어지지 않도록 하기 위함
        Set_MoveSpeed(0f);
		Syst_navMesh.Stop();

		Anim_anim.SetBool("is_darkball", true);

        // A roll of 0 gives 3 balls, 1 or 2 gives 5, and 3 or more gives 7.
        int _i_darkballCount = iRand(5);
        if (_i_darkballCount == 0)	//0
        {
            _i_darkballCount = 3;
        }
        else if (_i_darkballCount >= 1 && _i_darkballCount < 3)	//1,2
        {
            _i_darkballCount = 5;
        }
        else if (_i_darkballCount >= 3)	//3,4
        {
            _i_darkballCount = 7;
        }

		for (int i = 0; i < _i_darkballCount; i++)	//3, 5, 7 중 하나로 된 값
		{
            // One ball per frame, each aimed at the boss's current yaw plus its offset.
            CS_spawnManager.Spawn(SpawnList.EnemyBoss_DarkBall, SpawnType, EClass_Type, false, Trans_attackPoint.position, Trans_this.eulerAngles.y + f_ballAngle[i]);
            yield return null;								//유니티 매니져가 이용
		}

		Anim_anim.SetBool("is_darkball", false);

		// These wait loops also end early once is_play turns false, so death is not delayed by a
		// pause.
		float _f_time = fRand(0.1f, 1f);		//공격을 한 후 이동전에 잠시 쉬는 시간 설정

		while (is_play)							//활성화중일때
		{
			_f_time -= Time.deltaTime;			//한프레임마다 계산

			if (_f_time <= 0f)					//활성화 시간 경과
			{
				break;							//나간다.
			}

			yield return null;					//유니티 매니져가 이용
		}
		//이동할 수 있게끔
		Syst_navMesh.Resume();
        // Uses f_moveSpeed, which is halved while the IceFreezing slow is active.
        Set_MoveSpeed(f_moveSpeed);
	}

	IEnumerator Attack_DarkWall()
	{
		//보스방 입장했을 때 캐릭터 바라보기
		Trans_this.LookAt(Trans_player.position);

		Anim_anim.SetBool("is_darkwall", true);	//애니메이션 darkwall

        //보스방안 캐릭터와 붙어지지 않도록 하기 위함
        Set_MoveSpeed(0f);
		Syst_navMesh.Stop();

		// Each wall lands on a random boss-room spot with a random yaw.
		int _i_darkwallCount = iRand(5,10);	//d5 ~ d10까지의 수

		for (int i = 0; i < _i_darkwallCount; i++)	//d5 ~ d10로 된 값
		{
            CS_spawnManager.Spawn(SpawnList.EnemyBoss_DarkWall, SpawnType, EClass_Type, false, Char_BackPos(), Skill_DarkWall_Angle());
            yield return null;							//유니티 매니져가 이용
		}

        

		// Keeps the darkwall animation on for 1 second after the last wall is spawned.
		float _f_time = 1f;							//1초 후 나타나게 세팅
		while (is_play)								//활성화중일 때
		{
			_f_time -= Time.deltaTime;				//한프레임마다 계산

			if (_f_time <= 0f)						//시간이 0보다 같거나 낮일 경우
			{
				break;								//나간다.
			}

			yield return null;						//유니티 매니져가 이용
		}

        Anim_anim.SetBool("is_darkwall", false);
		//이동할 수 있게끔
		Syst_navMesh.Resume();
        Set_MoveSpeed(f_moveSpeed);
	}
	/***********************************************/
	/// <summary>
	/// 스킬 충돌 시
	/// </summary>
	/// <param name="other">스킬 충돌부</param>
	/***********************************************/
	void OnTriggerEnter(Collider other)
	{
        if (other.CompareTag("PlayerSkill"))	//스킬 태그에 부딛혔을 경우
        {
            Enemy_Hit(other.transform);			//Enemy_Hit 함수
        }
	}
    void OnParticleCollision(GameObject other)
    {
		if (other.CompareTag("PlayerSkill"))	//스킬 태그에 부딛혔을 경우
		{
			Enemy_Hit(other.transform);			//Enemy_Hit 함수
		}
    }

	/***********************************************/
	/// <summary>
	/// 몬스터가 맞을 경우 실행되는 함수
	/// </summary>
	/// <param name="Trans_skill">충돌한 스킬의 트랜스폼 값을 일시적으로 넘겨받는다.</param>
	/***********************************************/
	public void Enemy_Hit(Transform Trans_skill)
	{
		// Hits are ignored before Order runs and after death.
		if (is_play == false)	//활성화 되어있지 않으면
		{
			return;				//나간다.
		}

		/* 스킬 조건 표시*/
		Player_Skill CS_skill = Trans_skill.GetComponent<Player_Skill>();	//스킬 스크립트
		SkillName _skilltype = CS_skill.CurSkillType;						//스킬 네임

		switch (_skilltype)
		{
			case SkillName.FireInferno:		//인페르노
			case SkillName.IceFrost:		//프로스트
			case SkillName.Lightning:		//라이트닝
				// Slot 0 lets Inferno, Frost and Lightning deal damage at most once every 0.5 s.
				if (is_secDamage[0])
				{
					return;
				}

				is_secDamage[0] = true;
				float _f_getDamage = CS_uiManager.Get_SkillLVDamage(_skilltype);
				Vector3 _v_skillDir = Trans_skill.eulerAngles;

				SendDamageCenter(_f_getDamage, _v_skillDir.y);

				if (is_secDamage[0])
				{
					StartCoroutine(SecDamage_BaseSkill());
				}
				break;

            // Slot 1 is shared: FireWall, IceFreezing and LightningConfuse block each other until
            // the active one's coroutine clears it.
            case SkillName.FireWall:		//파이어 월
				if (is_secDamage[1])
				{
					return;
				}

                is_secDamage[1] = true;
				float _f_getDamage_Wall = CS_uiManager.Get_SkillLVDamage(_skilltype);

				Vector3 _v_skillDir_Wall = Trans_skill.eulerAngles;
				SendDamageCenter(_f_getDamage_Wall, _v_skillDir_Wall.y);

				StartCoroutine(SecDamage_Skill());
                break;

            case SkillName.IceFreezing:		//아이스 프로즌
				if (is_secDamage[1])
				{
					return;
				}

                is_secDamage[1] = true;
				StartCoroutine(SecDamage_Skill_IceSlow());
                break;

            case SkillName.LightningConfuse:	//라이트닝 컨퓨즈
				if (is_secDamage[1])
				{
					return;
				}
		
                is_secDamage[1] = true;
				StartCoroutine(SecDamage_Skill_Confuse());
                break;

            // Other skills have no lockout and deal damage on every contact.
            default:	//다른공격
                SendDamageCenter(CS_uiManager.Get_SkillLVDamage(_skilltype), Trans_skill.eulerAngles.y);
                break;
		}
	}

    IEnumerator SecDamage_BaseSkill()
    {
        yield return new WaitForSeconds(0.5f);

        is_secDamage[0] = false;
    }
    IEnumerator SecDamage_Skill()
    {
        yield return new WaitForSeconds(1f);

        is_secDamage[1] = false;
    }

	IEnumerator SecDamage_Skill_IceSlow()
	{
		float _f_prevSpeed = f_moveSpeed;

		// Halves both the stored base speed and the agent's current speed, then doubles the agent
		// speed back after 8 s.
		f_moveSpeed = _f_prevSpeed / 2f;					//공격이 끝나면 Set_MoveSpeed(f_moveSpeed)로 느린 속도
		Syst_navMesh.speed = Syst_navMesh.speed / 2f;

		yield return new WaitForSeconds(8f);

		f_moveSpeed = _f_prevSpeed;
		Syst_navMesh.speed = Syst_navMesh.speed * 2f;

        is_secDamage[1] = false;
	}

    IEnumerator SecDamage_Skill_Confuse()
    {
        is_confuse = true;
        Anim_anim.SetBool("is_confuse", is_confuse);
        Syst_navMesh.Stop();

        yield return new WaitForSeconds(3f);

        Syst_navMesh.Resume();
        is_confuse = false;
        Anim_anim.SetBool("is_confuse", is_confuse);

        is_secDamage[1] = false;
    }
    void SendDamageCenter(float f_senddamage, float f_skillAngle)
    {


        // The shield removes 78% of the damage. For example, 100 damage becomes 22.
        f_senddamage -= f_senddamage * f_shieldPercentBase;

        CS_uiManager.SkillDamageViewerPos(
            Trans_this.position, f_senddamage);

        HPControl(f_senddamage);

    }

	void HPControl(float f_damage)
	{
		f_enemyHP -= f_damage;

        CS_uiManager.BossHPBarCenter(f_enemyHP / i_enemyHPMax);

        // The is_play check makes death handling run only once. Clearing is_play ends the
        // SpawnPlay loop, which then calls Die_Action.
        if (f_enemyHP <= 0f && is_play)							//HP가 0보다 같거나 낮을 경우
        {
            Syst_navMesh.Stop();
            is_play = false;
            CS_uiManager.BossHPBarCenter(is_play);
            CS_player.Action_CamShake();
        }
        else if (is_hit == false)						//is_hit 변수값이 false일 경우
        {
            is_hit = true;								//true로 바꾸어주고
            StartCoroutine(HitAnimation());				//Hit 코루틴 함수를 동작해준다.
		}

		// Plays on every hit, including the killing blow.
		CS_soundMaster.SoundCenter(AudioStateType.Effect_E_Hit);	//사운드 호출
	}

	IEnumerator HitAnimation()
	{
        Anim_anim.SetBool("is_hit", is_hit);

		// is_hit stays true for just over 0.5 s, so hits during that time do not restart the
		// animation.
		float _f_time = 0f;							//변수값 초기 0으로 선언

		while (is_play)								//활성화중일 때
		{
			_f_time += Time.deltaTime;				//한프레임 마다 계산

			if (_f_time > 0.5f)						//0.5초를 넘길 경우
			{
				break;								//나간다.
			}

			yield return null;						//유니티 매니져 실행
		}
		HitEndPoint();
	}
	
    void HitEndPoint()
	{
		is_hit = false;	//hit 변수값은 false로 한다.
        Anim_anim.SetBool("is_hit", is_hit);
	}
	/***********************************************/
	/// <summary>
	/// 보스몹이 사망하기 직전에 실행
	/// </summary>
	/***********************************************/
    IEnumerator DieInit_()
    {

        Set_MoveSpeed(0f);
        if (CS_explosion != null)	//파티클 충돌부가 존재할 경우
        {
            yield return CS_explosion.LimitedExplode_Type(CS_player.SelectCharSkill);	//폭발한다.
        }
        else
        {
            BroadcastMessage("LimitedExplode");
        }

        yield return null;
    }
	/***********************************************/
	/// <summary>
	/// 보스몹이 죽을 시 폭발부에 실행
	/// </summary>
	/***********************************************/
    void StartExplosion()
	{
        CS_uiManager.EnemyExp(SpawnType, EClass_Type);
        int _i_getGold = CS_uiManager.EnemyGold(SpawnType, EClass_Type);
        CS_spawnManager.Spawn_Gold(SpawnList.Gold, _i_getGold, RandomPos());
        CS_spawnManager.Spwan_BossDrop(SpawnList.BossDropItemBox_Epic, Trans_this.position);

	}
	/***********************************************/
	/// <summary>
	/// 보스몹이 죽었을 때 실행
	/// </summary>
	/***********************************************/
    void Die_Action()
    {
        StartCoroutine(Die_Action_Logic());
	}

	IEnumerator Die_Action_Logic()
	{
		yield return StartCoroutine(DieInit_());
		StartExplosion();
		// Moved far out of the scene before the object is handed back to the spawn manager.
		Trans_this.position = (Vector3.one * 1000f);
		CS_spawnManager.RestItem(SpawnType, gameObject);
		yield return null;
	}
	/***********************************************/
	/// <summary>
	/// 보스몹 사망시 실행
	/// </summary>
	/***********************************************/
	Vector3 RandomPos()
	{
		float _f_randX, _f_randZ;

		_f_randX = fRand(-2f, 2f);	//_f_randX의 수는 -2 ~ +2
		_f_randZ = fRand(-2f, 2f);	//_f_randZ의 수는 -2 ~ +2

		// The gold drop lands within 2 units of the boss on both X and Z.
		Vector3 _v_getPos = XZ(Trans_this.position.x + _f_randX, Trans_this.position.z + _f_randZ);	//_v_getPos는 v3값으로 x, z, 만 동작 현 위치 기준 -2 ~ +2의 수를 getPos로 받고있다.

		return (_v_getPos);	//getPos 리턴
	}

}
