/*
 * uScript action that plays the SoundFX on a given GameObject and outputs the id returned by
 * SoundFX.Play, or -1 when the object or its SoundFX is missing.
 */
using UnityEngine;
/// <summary>
/// uScriptAct_SoundPlaySoundId.cs
/// </summary>

[NodePath("Actions/Sound")]
[FriendlyName("Play Sound (ID)")]
public class uScriptAct_SoundPlaySoundId : uScriptLogic
{
	public bool Out
	{
		get
		{
			return true;
		}
	}

	public void In(GameObject sound, out int id)
	{
		id = -1;

		if(sound == null)
		{
			return;
		}

		SoundFX soundFX = sound.GetComponent<SoundFX>();

		if(soundFX == null)
		{
			return;
		}

		id = soundFX.Play();
	}
}
