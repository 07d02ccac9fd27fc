/*
 * One floor entry of the gateway list: it shows its floor number and, when clicked, opens the
 * gateway exit window and sends the player to that floor's scene.
 */
using UnityEngine;

public class GateWayItem : Root_Common
{
    private Transform Trans_this;

    private GameObject GObj_this;
    public UILabel UILabel_floor;

    public int i_floorIndex;

	PlayerControl	CS_Player;

	UIManager		CS_uiManager;

    public int FloorIndex { get { return i_floorIndex; } set { i_floorIndex = value; }}

    void Awake()
    {
        Trans_this = transform;
        GObj_this = gameObject;

        if (UILabel_floor == null)
        {
            // With no inspector reference, the label is taken from the first child.
            UILabel_floor = Trans_this.GetChild(0).GetComponent<UILabel>();
        }
    }

    public void View_CurFloor(bool is_state)
    {
        GObj_this.SetActive(is_state);
        UILabel_floor.text = FloorIndex.ToString();
    }

    void OnClick()
    {
        if (CS_Player == null)
        {
            CS_Player = GameObject.FindWithTag("Player_").GetComponent<PlayerControl>();
        }
        if (CS_uiManager == null)
        {
            CS_uiManager = GameObject.FindWithTag("UIManager").GetComponent<UIManager>();
        }
        CS_uiManager.UIWindow_Center(UIWindowType.Btn_GateWayExit);
		// Floor numbers start at 1 while the cast uses a zero-based value, so floor 3 moves to
		// SceneType value 2.
		CS_Player.MoveScene((SceneType)(FloorIndex - 1), false);
    }
}
