// Plain stand-in for the mobile standard-asset Joystick script (see README): carAnd only holds
// references to it.
public class Joystick : UnityEngine.MonoBehaviour
{
}
