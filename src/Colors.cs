/// <summary>
/// Colours for CommonFunction.Log.
/// </summary>
public enum Colors
{
	WHITE,
	RED,
	GREEN,
	YELLOW
}
