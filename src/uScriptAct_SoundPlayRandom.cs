/*
 * Plays one randomly picked sound among the given objects whose SoundFX has a clip, and outputs
 * the id returned by Play, or -1 when nothing could be played.
 */
using UnityEngine;
using System.Collections.Generic;

[FriendlyName("Sound Play Random")]
[NodePath("Actions/Sound")]
public class uScriptAct_SoundPlayRandom : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In(GameObject[] sounds, out int ID)
    {
        ID = -1;
        if (sounds == null)
        {
            return;
        }

        if (sounds.Length == 0)
        {
            return;
        }

        List<SoundFX> playableSounds = new List<SoundFX>();
        // An object without a SoundFX or without a clip is logged and left out, so one bad entry
        // doesn't stop the others.
        for (int i = 0; i < sounds.Length; i++)
        {
            SoundFX sfx = sounds[i].GetComponent<SoundFX>();
            if (sfx != null && sfx.clip != null)
            {
                playableSounds.Add(sfx);
            }
            else if (sfx == null)
            {
                Debug.LogError("The GameObject " + sounds[i].name + " doesn't contain a SoundFX component!");
            }
            else if (sfx.clip == null)
            {
                Debug.LogError("The SoundFX component of " + sounds[i].name + " has no applied SoundClip!");
            }
        }

        if (playableSounds.Count == 0)
        {
            return;
        }

        // The int Random.Range excludes its upper bound, so with 3 playable sounds the pick is 0,
        // 1 or 2.
        ID = playableSounds[UnityEngine.Random.Range(0, playableSounds.Count)].Play();
    }
}
