// Stand-in for EasyTouch's joystick: the host moves it like a finger; while held off centre it sends its move
// message to the receiver every frame with a MovingJoystick, and its end message when released.
using UnityEngine;

public class MovingJoystick
{
    public Vector2 joystickAxis;

    /* stick direction in degrees: 0 is up, growing clockwise */
    public float Axis2Angle()
    {
        return (float)(System.Math.Atan2(joystickAxis.x, joystickAxis.y) * Mathf.Rad2Deg);
    }
}

public class EasyJoystick : MonoBehaviour
{
    public Texture2D touchTexture;
    public GameObject receiver;
    public string moveMessage = "On_JoystickMove";
    public string moveEndMessage = "On_JoystickMoveEnd";
    Vector2 axis;
    bool held;

    public void Press(Vector2 stick)
    {
        axis = stick;
        held = true;
    }

    public void Release()
    {
        if (!held) return;
        held = false;
        MovingJoystick move = new MovingJoystick();
        receiver.SendMessage(moveEndMessage, move);
    }

    void Update()
    {
        if (!held || receiver == null) return;
        MovingJoystick move = new MovingJoystick();
        move.joystickAxis = axis;
        receiver.SendMessage(moveMessage, move);
    }
}
