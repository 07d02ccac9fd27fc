using UnityEngine;

public class Enemy_SpawnCall : Root_Common
{
	private SpawnManager CS_spawnMaster;	// 스폰 매니저 스크립트
	private Transform Trans_this;			// 트랜스폼 캐싱
	public SpawnList Spawn_EnemyList;		// 스폰할 몬스터 종류
	public EnemyClass Spawn_EnemyClass;		// 스폰할 몬스터의 능력치
	public bool is_Stealth;					// 은신여부
	public float f_setSpeed;				// 스폰 몬스터의 게임 진행 속도
	public bool is_TEST_directSpwan;

	void Awake()
	{
		Trans_this = transform;
		// The object takes the name of its SpawnList value.
		Trans_this.name = Spawn_EnemyList.ToString();
	}

	void Start()
	{
		if ( CS_spawnMaster == null )
		{
			CS_spawnMaster = GameObject.FindWithTag( "SpawnCenter" ).GetComponent<SpawnManager>();
		}
		
		// Spawns straight away on Start without any spawn area, and never as a locked-room
		// mission.
		if ( is_TEST_directSpwan )
		{
			Request_Spawn( false );
		}
	}

	// 몬스터 스폰 요청
	public void Request_Spawn( bool is_subMission )
	{
		// Spawns at this object's current position.
		CS_spawnMaster.Spawn( Spawn_EnemyList, Spawn_EnemyClass, is_Stealth, Trans_this.position, f_setSpeed, is_subMission );
	}
}
