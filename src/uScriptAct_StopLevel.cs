/// <summary>
/// uScriptAct_StopLevel.cs
/// </summary>
[FriendlyName("Stop Level")]
[NodePath("Actions/Level")]
public class uScriptAct_StopLevel : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Named StopLevel rather than In; stops the active level and does nothing when no level is
	/// active.
	/// </summary>
	public void StopLevel()
	{
		if(Level.Active == null)
		{
			return;
		}

		Level.Active.StopLevel();
	}
}
