/*
 * Graph action node that hands an audio clip and loop flag to the game's music playback.
 */
using UnityEngine;

[NodePath("Actions/Music")]
[FriendlyName("Play Music")]
public class uScriptAct_MusicPlay : uScriptLogic
{
	public uScriptAct_MusicPlay() {}
	public bool Out { get { return true; } }

	public void In(AudioClip audioClip, bool loop = true)
	{
		// Does nothing when no game instance exists.
		if (Game.Instance == null)
			return;

		Game.Instance.PlayMusic(audioClip, loop);
	}
}
