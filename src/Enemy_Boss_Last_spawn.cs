using UnityEngine;

/// <summary>
/// Entry trigger that starts the boss fight; Start makes sure the collider is enabled and is a
/// trigger.
/// </summary>
public class Enemy_Boss_Last_spawn : MonoBehaviour
{
    public Enemy_Boss_Last CS_spawnBoss;
    private BoxCollider BoxCollider_this;

	//본인의 Box Collider를 활성화된 트리거로 설정
	void Start()
	{
		if (BoxCollider_this == null)
		{
			BoxCollider_this = transform.GetComponent<BoxCollider>();
		}

		if (BoxCollider_this.enabled == false)
		{
			BoxCollider_this.enabled = true;
		}

		if (BoxCollider_this.isTrigger == false)
		{
			BoxCollider_this.isTrigger = true;
		}
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player_"))		//플레이어 태그가 닿았을 경우
        {
            // Disabled before Order, so entering the trigger again cannot start the fight a second
            // time.
            BoxCollider_this.enabled = false;	//본인의 Box Collider를 비활성화
            CS_spawnBoss.Order();				//보스몬스터 스폰
        }
    }
}
