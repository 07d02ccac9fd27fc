/*
 * Fills a portal gauge over f_portalTime seconds and sends the player to town when it is full.
 * PortalGuageState starts or stops the gauge, and Portal_Cancle stops a running one. Invincible is
 * true only while the full gauge triggers the move.
 */
using UnityEngine;
using System.Collections;

public class PortalManager : Root_Common
{
    public UISprite UI_portalGuage;     // 포탈 게이지 (fillAmount)
    public float f_portalTime = 3f;     // 게이지가 차는 시간

    private bool is_invincible;         // 마을로 이동 중 : 취소 안됨

    PlayerControl CS_player;

    public bool Invincible { get { return is_invincible; } }

    public void PortalGuageState(bool is_state)
    {
        // Stopping every coroutine first means a second call restarts the gauge from zero.
        StopAllCoroutines();
        is_invincible = false;
        UI_portalGuage.fillAmount = 0f;
        UI_portalGuage.gameObject.SetActive(is_state);

        if (is_state)
        {
            StartCoroutine(PortalGuage());
        }
    }

    IEnumerator PortalGuage()
    {
        float f_time = 0f;
        while (f_time < f_portalTime)
        {
            yield return null;
            f_time += Time.deltaTime;
            // The filled fraction is elapsed time over total time: 1.5 seconds into 3 gives 0.5.
            // Time is added after the wait, so the first frame stays at 0.
            UI_portalGuage.fillAmount = f_time / f_portalTime;
        }

        //게이지 완료 : 마을로 이동
        is_invincible = true;
        if (CS_player == null)
        {
            CS_player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }
        CS_player.MoveScene(SceneType.Home_Town, false);

        is_invincible = false;
        UI_portalGuage.gameObject.SetActive(false);
    }

    //이동 또는 피격시 취소
    public void Portal_Cancle()
    {
        // An inactive gauge means nothing is running, so there is nothing to cancel.
        if (!UI_portalGuage.gameObject.activeSelf) return;

        PortalGuageState(false);
    }
}
