/// <summary>
/// uScriptAct_ToDoTextSetter.cs
/// </summary>
[FriendlyName("ToDoText Setter")]
[NodePath("Actions/Game")]
public class uScriptAct_ToDoTextSetter : uScriptLogic
{

	/// <summary>
	/// Passes text unchanged to the Game singleton's ChangeToDoText; skipped when no Game instance
	/// exists.
	/// </summary>
	public void In(string text)
	{

		if(Game.Instance == null)
		{
			return;
		}

		Game.Instance.ChangeToDoText(text);
	}

	public bool Out
	{
		get
		{
			return true;
		}
	}
}
