/*
 * Makes a trigger volume spawn its enemies once, on the first player entry. Start caches the UI
 * and sound managers by tag and collects the box colliders and spawn callers from direct children.
 * On entry it disables all those colliders, and if a door is assigned it first shows the door,
 * plays a lock sound and reports the caller count to the UI, so each active caller spawns with the
 * locked-room flag set.
 */
using UnityEngine;

public class Enemy_SpawnArea : Root_Common
{
	private Transform Trans_this;				// 트랜스폼 캐싱
	public Enemy_SpawnCall[] request_Spawn;		// 몬스터 스폰 요청 스크립트
	public bool is_use;
	public BoxCollider[] BoxCollider_this;

	// Sub-Mission LockedRoom
	public BoxCollider BoxCollider_main;		// 스폰 구역의 메인 콜라이더
	public GameObject GObj_door;				// 닫히는 출입문 게임오브젝트 캐싱
	bool is_subMission_LockedRoom;				// 비밀의 방
	private UIManager CS_uiManager;
	private SoundManger CS_soundManager;

	// 전체 설정
	void Start()
	{
		is_use = false;
		Trans_this = transform;
		if ( GObj_door != null )
		{
			Locked_Room( false );
		}

		if ( CS_uiManager == null )
		{
			CS_uiManager =  GameObject.FindWithTag( "UIManager" ).GetComponent<UIManager>();
		}
		if (CS_soundManager == null)
		{
			CS_soundManager = GameObject.FindWithTag( "SoundCenter" ).GetComponent<SoundManger>();
		}

		Init();
	}
	
	// 변수 초기화
	void Init()
	{
		// The first pass only counts children with each component so both arrays are sized
		// exactly; one child can count toward both.
		int get_Count = 0;
		int get_CallCount = 0;
		for ( int Index = 0; Index < Trans_this.childCount; Index++ )
		{
			BoxCollider check_collider = Trans_this.GetChild( Index ).GetComponent<BoxCollider>();
			Enemy_SpawnCall call_collider = Trans_this.GetChild( Index ).GetComponent<Enemy_SpawnCall>();
			if ( check_collider != null )
			{
				get_Count++;
			}
			if ( call_collider != null )
			{
				get_CallCount++;
			}
		}

		// The parent's own collider is kept apart from the child array and is toggled separately
		// by BoxCollider_Order.
		BoxCollider_main = GetComponent<BoxCollider>();

		BoxCollider_this = new BoxCollider[get_Count];
		request_Spawn = new Enemy_SpawnCall[get_CallCount];
		
		int now_Count = 0;
		int now_CallCount = 0;

		for ( int Index = 0; Index < Trans_this.childCount; Index++ )
		{
			BoxCollider check_collider = Trans_this.GetChild( Index ).GetComponent<BoxCollider>();
			if ( check_collider != null )
			{
				BoxCollider_this[now_Count] = check_collider;
				now_Count++;
			}
			Enemy_SpawnCall call_collider = Trans_this.GetChild( Index ).GetComponent<Enemy_SpawnCall>();
			if ( call_collider != null )
			{
				request_Spawn[now_CallCount] = call_collider;
				now_CallCount++;
			}
		}

		BoxCollider_Order( true );
	}
	
	// BoxCollider on/off
	void BoxCollider_Order( bool is_state )
	{
		for ( int Index = 0; Index < BoxCollider_this.Length; Index++ )
		{
			BoxCollider_this[Index].enabled = is_state;

			// Every collider is retagged SpawnArea, whether it is being enabled or disabled.
			if ( !BoxCollider_this[Index].CompareTag( "SpawnArea" ) )
			{
				BoxCollider_this[Index].tag = "SpawnArea";
			}
		}

		BoxCollider_main.enabled = is_state;
		if ( !BoxCollider_main.CompareTag( "SpawnArea" ) )
		{
			BoxCollider_main.tag = "SpawnArea";
		}
	}

	// 트리거에 닿았을 때
	void OnTriggerEnter( Collider other )
	{
		if ( !is_use && other.CompareTag( "Player_" ) )
		{
			if ( GObj_door != null )
			{
				CS_soundManager.SoundCenter( AudioStateType.Effect_LockDoor );

				Locked_Room( true );
				CS_uiManager.SubMission_LockedRoom( request_Spawn.Length, Trans_this );
			}

			is_use = true;
			// is_use is set and the colliders are turned off before spawning, so the area cannot
			// fire again.
			BoxCollider_Order( false );
			RequestEnemySpawn();
		}
	}

	// 스폰 요청
	void RequestEnemySpawn()
	{
		for ( int Index = 0; Index < request_Spawn.Length; Index++ )
		{
			// Callers on inactive objects are skipped, yet they are still counted in the length
			// sent to the UI above.
			if ( request_Spawn[Index].gameObject.activeSelf )
			{
				request_Spawn[Index].Request_Spawn( is_subMission_LockedRoom );
			}
		}
	}

	// Sub-Mission LockedRoom
	public void Locked_Room( bool is_state )
	{
		// Start calls this with false, so the door begins hidden; the same flag goes to each spawn
		// request.
		is_subMission_LockedRoom = is_state;

		if ( GObj_door != null )
		{
			GObj_door.SetActive( is_subMission_LockedRoom );
		}
	}
}
