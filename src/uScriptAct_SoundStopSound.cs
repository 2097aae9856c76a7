/// <summary>
/// uScriptAct_SoundStopSound.cs
/// </summary>
[FriendlyName("Stop Sound")]
[NodePath("Actions/Sound")]
public class uScriptAct_SoundStopSound : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Passes the id unchecked to the SoundManager singleton, for example an id output by Play
	/// Sound (ID).
	/// </summary>
	public void In(int id)
	{
		SoundManager.Instance.StopSound(id);
	}
}
