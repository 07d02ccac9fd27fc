/*
 * Wakes the summoner boss once. Start makes the BoxCollider an enabled trigger, and the first
 * player entry disables it and calls Order.
 */
using UnityEngine;

public class Enemy_Boss_summoner_spawn : MonoBehaviour {

	public Enemy_Boss_summoner CS_spawnBoss;

	BoxCollider BoxCollider_this;

	void Start () {
		if(BoxCollider_this == null)
		{
			BoxCollider_this = transform.GetComponent<BoxCollider>();
		}
		if(BoxCollider_this.enabled == false)
		{
			BoxCollider_this.enabled = true;
		}
		if(BoxCollider_this.isTrigger == false)
		{
			BoxCollider_this.isTrigger = true;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player_"))
		{
			// Disabled first, so later entries can't call Order again.
			BoxCollider_this.enabled = false;
			CS_spawnBoss.Order();
		}
	}
}
