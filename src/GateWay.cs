/*
 * Moves the player to another scene on trigger entry. When nextScene is GateWay, it finds the UI
 * manager on first use. If LastHaveSeen is zero, it sends the player to the cave entrance scene;
 * otherwise it opens the gateway list instead of moving the player.
 */
using UnityEngine;

public class GateWay : Root_Common
{
	public SceneType nextScene;

	public string Str_name;
	Vector3 Vec3_pos;
	
	private UIManager CS_uiManager;

	// 진입
	void Awake()
	{
	}

	private void OnTriggerEnter( Collider other )
	{
		if ( other.CompareTag( "Player_" ) )
		{
			if ( nextScene == SceneType.GateWay )
			{
				if ( CS_uiManager == null )
				{
					CS_uiManager =  GameObject.FindWithTag( "UIManager" ).GetComponent<UIManager>();
				}

				if ( CS_uiManager.LastHaveSeen == 0 )
				{
					other.GetComponent<PlayerControl>().MoveScene( SceneType.Level_0_1_cave_Enter, false );
				}
				else
				{
					Call_GateWay();
				}
			}
			else
			{
				NextScene( other.transform );
			}
		}
	}

	void Call_GateWay()
	{
		CS_uiManager.Call_GateWayList( true );
	}

	// 씬 이동
	void NextScene( Transform Trans_other )
	{
		// 씬 이동하면서 세팅한다.
		Trans_other.GetComponent<PlayerControl>().MoveScene( nextScene, false );
	}
}
