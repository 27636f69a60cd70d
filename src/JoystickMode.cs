/// <summary>
/// Joystick axis modes: all axes, horizontal only, or vertical only.
/// </summary>
public enum JoystickMode : int {
    AllAxis = 0,
    Horizontal = 1,
    Vertical = 2,
}
