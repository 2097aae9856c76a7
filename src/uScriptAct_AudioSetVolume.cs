/*
 * Sets the volume of the AudioSource on a target object, and does nothing when the object or its
 * AudioSource is missing.
 */
using UnityEngine;

[NodePath("Actions/Audio")]
[FriendlyName("Set AudioSource Volume")]
public class uScriptAct_AudioSetVolume : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In(GameObject target, float volume)
    {
        if(target == null)
        {
            return;
        }

        AudioSource source = target.GetComponent<AudioSource>();
        if(source == null)
        {
            return;
        }

        // Clamp01 keeps the volume in 0..1, so 1.5 becomes 1 and -0.2 becomes 0.
        source.volume = Mathf.Clamp01(volume);
    }
}
