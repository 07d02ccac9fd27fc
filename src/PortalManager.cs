using UnityEngine;

public class PortalManager : Root_Common
{
    public bool Invincible { get; set; }
    public void PortalGuageState(bool is_state) { }
    public void Portal_Cancle() { }
}
