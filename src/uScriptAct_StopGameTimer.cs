/*
 * uScript action that calls PauseGameTimer on the Game singleton, and does nothing when no Game
 * instance exists.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// uScriptAct_StopGameTimer.cs
/// </summary>
[FriendlyName("Stop Game Timer")]
[NodePath("Actions/Game")]
public class uScriptAct_StopGameTimer : uScriptLogic
{
	public uScriptAct_StopGameTimer ()
	{
	}

	public void In ()
	{
		if (Game.Instance == null)
			return;

		Game.Instance.PauseGameTimer ();
	}

	public bool Out {
		get {
			return true;
		}
	}
}
