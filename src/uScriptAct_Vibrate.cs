/*
 * uScript action that shakes the target's position with a DOTween shake using the given settings,
 * without snapping. The completed flag makes In ignore calls while a shake runs, and Out reads
 * false until OnComplete resets it.
 */
using System.ComponentModel;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// uScriptAct_Vibrate.cs
/// </summary>
[FriendlyName("Vibrate")]
[NodePath("Actions/Game")]
public class uScriptAct_Vibrate : uScriptLogic
{
	private bool completed = true;

	public uScriptAct_Vibrate ()
	{
	}

	public void In (GameObject target, float duration, [DefaultValue(1f)] float strength, [DefaultValue(10)] int vibrato, [DefaultValue(90f)] float randomness)
	{
		if (target == null)
			return;
		
		if(completed)
		{
			target.transform.DOShakePosition (duration, strength, vibrato, randomness,false).OnComplete (() => {
				completed = true;
			});

			completed = false;
		}
	}

	public bool Out {
		get {
			return completed;
		}
	}
}
