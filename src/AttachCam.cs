using UnityEngine;

public class AttachCam : Root_Common
{
    public void StartUpDownShake(float f_time) { }
    public void StartLeftRightShake(float f_time) { }
    public void LoadingAction(bool is_action) { }
}
