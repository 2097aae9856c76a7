/// <summary>
/// Holds, in Types, a comma-separated list of type names for uScript.
/// </summary>
public class uScriptUserTypes
{
	public string Types = "UnityEngine.Sprite, Level, SoundFX";
}
