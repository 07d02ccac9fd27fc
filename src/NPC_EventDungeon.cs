using UnityEngine;

public class NPC_EventDungeon : Root_Common {

    //--- 이벤트 던전 출입구 NPC

    private PlayerControl CS_player;

    void Start()
    {
        if (CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }
    }

	void OnTriggerEnter(Collider other)
    {
        // Any player contact moves to the event dungeon at once, with no confirmation or cooldown.
        if (other.CompareTag("Player_"))
        {
            //--- 플레이어가 이벤트 던전 입구에 진입하면 바로 이벤트 던전으로 이동
            CS_player.MoveScene(SceneType.EventDungeon, false);
        }
    }

}
