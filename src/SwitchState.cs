/// <summary>
/// Two values, Off and On, for a switch's position.
/// </summary>
public enum SwitchState
{
	Off,
	On,
}
