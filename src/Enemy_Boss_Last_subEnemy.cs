/*
 * Runs a three-wave ambush of sub-enemies around the boss room, at most once per `is_oneCheck`
 * reset. Awake locks the door and gathers the `Enemy_SpawnCall` children of each of the first
 * three spawn areas. The player's first trigger entry starts `EnemySubSpawn`, which requests wave
 * one, waits about one second, then requests wave two and unlocks the door. After about two more
 * seconds it requests wave three.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Boss_Last_subEnemy : MonoBehaviour
{
	public GameObject GObj_lockDoor;

	public Transform[] Trans_spawnArea;

	public Enemy_SpawnCall[] request_Spawn_1;
	public Enemy_SpawnCall[] request_Spawn_2;
    public Enemy_SpawnCall[] request_Spawn_3;
    
	public bool is_oneCheck = false;	

	void Awake()
	{
		GObj_lockDoor.SetActive(true);

		// Each array's length equals the child count of its matching spawn area, so
		// `Trans_spawnArea` must hold at least three entries.
		request_Spawn_1 = new Enemy_SpawnCall[Trans_spawnArea[0].childCount];
		request_Spawn_2 = new Enemy_SpawnCall[Trans_spawnArea[1].childCount];
        request_Spawn_3 = new Enemy_SpawnCall[Trans_spawnArea[2].childCount];

		for (int i = 0; i < 3; i++)
		{
			Check_SpawnCount(i);
		}
	}

	void Check_SpawnCount(int i_index)
	{
		switch (i_index)
		{
			case 0:
				for (int i = 0; i < request_Spawn_1.Length; i++)
				{
					request_Spawn_1[i] = Trans_spawnArea[0].GetChild(i).GetComponent<Enemy_SpawnCall>();
				}
				break;

			case 1:
				for (int i = 0; i < request_Spawn_2.Length; i++)
				{
					request_Spawn_2[i] = Trans_spawnArea[1].GetChild(i).GetComponent<Enemy_SpawnCall>();
				}
				break;

			case 2:
				for (int i = 0; i < request_Spawn_3.Length; i++)
				{
					request_Spawn_3[i] = Trans_spawnArea[2].GetChild(i).GetComponent<Enemy_SpawnCall>();
				}
				break;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// `is_oneCheck` blocks any re-entry. It also keeps the delay loops running, so clearing it
		// ends a pending wait early.
		if (!is_oneCheck && other.CompareTag("Player_"))	//캐릭터에 부딛혔을 경우
		{
			is_oneCheck = true;
			StartCoroutine (EnemySubSpawn());
		}
	}

	IEnumerator EnemySubSpawn ()
	{
		for (int i = 0; i < request_Spawn_1.Length; i++)
		{
			// Only spawn points whose object is active are asked to spawn.
			if (request_Spawn_1 [i].gameObject.activeSelf) {
				request_Spawn_1 [i].Request_Spawn (false);
			}
		}
		yield return StartCoroutine (EnemySubSpawn_DelayTime (1));
		for (int i = 0; i < request_Spawn_2.Length; i++)
        {
			if (request_Spawn_2 [i].gameObject.activeSelf) {
				request_Spawn_2 [i].Request_Spawn (false);
			}
		}
        // The door opens between the second and third waves, not after the ambush ends.
        GObj_lockDoor.SetActive(false);

		yield return StartCoroutine (EnemySubSpawn_DelayTime (2));

		for (int i = 0; i < request_Spawn_3.Length; i++)
        {
			if (request_Spawn_3 [i].gameObject.activeSelf) {
				request_Spawn_3 [i].Request_Spawn (false);
			}
		}
	}

	IEnumerator EnemySubSpawn_DelayTime (float f_time)
	{
		while (is_oneCheck)
		{
			// The time left drops before the yield and is checked after it, so even a zero delay
			// waits one frame. For example, 1 second at 60 fps takes about 60 frames.
			f_time -= Time.deltaTime;
			yield return null;
			if (f_time <= 0)
			{
				break;
			}
		}
	}
}
