using UnityEngine;

/* 플레이어를 따라가는 카메라 (PlayerCam) : 메인 카메라는 자식, 흔들림은 따라가는 위치에 더한다 */
public class AttachCam : Root_Common
{
    public float f_shakePower = 0.2f;       // 흔들림 세기

    Transform Trans_this, Trans_player;
    bool is_follow = true;
    float f_upDownTime, f_upDownMax;
    float f_leftRightTime, f_leftRightMax;

    void Awake()
    {
        Trans_this = transform;
    }

    void LateUpdate()
    {
        if (!is_follow)     return;
        if (Trans_player == null)
        {
            GameObject _GObj = GameObject.FindWithTag("Player_");
            if (_GObj == null)     return;
            Trans_player = _GObj.transform;
        }

        /* 남은 시간만큼 줄어드는 흔들림 : 상하는 Y, 좌우는 화면 오른쪽(-Z) */
        Vector3 _shake = Vector3.zero;
        if (f_upDownTime > 0f)
        {
            _shake += Y(fRand(-f_shakePower, f_shakePower) * f_upDownTime / f_upDownMax);
            f_upDownTime -= Time.deltaTime;
        }
        if (f_leftRightTime > 0f)
        {
            _shake += XYZ(0, 0, fRand(-f_shakePower, f_shakePower) * f_leftRightTime / f_leftRightMax);
            f_leftRightTime -= Time.deltaTime;
        }
        Trans_this.position = Trans_player.position + _shake;
    }

    public void StartUpDownShake(float f_time)
    {
        f_upDownTime = f_upDownMax = f_time;
    }

    public void StartLeftRightShake(float f_time)
    {
        f_leftRightTime = f_leftRightMax = f_time;
    }

    /* 로딩중 false : 멈추고 흔들림 제거, 로딩 끝 true : 플레이어 위치로 바로 이동 */
    public void LoadingAction(bool is_action)
    {
        is_follow = is_action;
        f_upDownTime = f_leftRightTime = 0f;
        if (is_follow)     LateUpdate();
    }
}
