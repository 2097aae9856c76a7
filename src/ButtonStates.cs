/// <summary>
/// What ButtonFunctions.ButtonReleased saw this frame.
/// </summary>
public enum ButtonStates
{
	NOTHING,
	PRESSED,
	RELEASED
}
