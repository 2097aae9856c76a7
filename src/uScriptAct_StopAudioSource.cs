/*
 * uScript action that stops the AudioSource on the given GameObject, doing nothing when the object
 * or the component is missing.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// uScriptAct_StopAudioSource.cs
/// </summary>

public class uScriptAct_StopAudioSource : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In(GameObject sound)
	{
		if(sound == null)
		{
			return;
		}

		AudioSource audioSource = sound.GetComponent<AudioSource>();

		if(audioSource == null)
		{
			return;
		}

		audioSource.Stop();
	}
}
