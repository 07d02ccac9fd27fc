using UnityEngine;

public class Enemy_Sub_ArmAttack : MonoBehaviour
{
	public Transform Trans_root;		// 한 단계 상위 트랜스폼
	
	// Script
	Enemy_NavMeshMove CS_root;			// 상위 루트의 Enemy_NavMeshMove 스크립트
	Enemy_Boss_knight CS_rootBossKnight;	// 상위 루트의 Enemy_Boss_knight 스크립트
	
	// 적 타입구분
	int i_enemyTypeIndex;
	
	// 초기화
	void Awake ()
	{
		// Awake runs Init, so the enemy type is known before any trigger fires.
		i_enemyTypeIndex = 0;
		Init();
	}
	
	// 변수 초기화
	void Init()
	{
		// Enemy_NavMeshMove is checked first, so it wins when the root has both scripts.
		CS_root = Trans_root.GetComponent<Enemy_NavMeshMove>();
		if ( CS_root != null )
		{
			i_enemyTypeIndex = 0;
			return;
		}
		
		CS_rootBossKnight = Trans_root.GetComponent<Enemy_Boss_knight>();
		if ( CS_rootBossKnight != null )
		{
			i_enemyTypeIndex = 1;
			return;
		}
	}
	
	// 트리거에 닿았을 때
	void OnTriggerEnter( Collider other )
	{
		if ( other.CompareTag( "Player_" ) )
		{
			// 0 passes the hit to Enemy_NavMeshMove, and 1 passes it to Enemy_Boss_knight.
			switch ( i_enemyTypeIndex )
			{
			case 0:
				CS_root.SubAttackCall();
				break;
				
			case 1:
				CS_rootBossKnight.SubAttackCall();
				break;
			}
		}
	}
}
