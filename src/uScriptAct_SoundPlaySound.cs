/*
 * Plays the SoundFX on a given object without outputting an id; a missing object or component does
 * nothing, and Out is always true.
 */
using UnityEngine;

[NodePath("Actions/Sound")]
[FriendlyName("Play Sound")]
public class uScriptAct_SoundPlaySound : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In(GameObject sound)
    {
        if (sound == null)
        {
            return;
        }

        SoundFX sfx = sound.GetComponent<SoundFX>();
        if (sfx == null)
        {
            return;
        }
        sfx.Play();
    }
}
