/*
 * Asks the SoundManager singleton to fade out the sound with the given id over Duration, 0.5 by
 * default.
 */
using UnityEngine;
using System.ComponentModel;

[FriendlyName("Fade Out Sound")]
[NodePath("Actions/Sound")]
public class uScriptAct_FadeOutSound : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In(int id, [DefaultValue(0.5f)] float Duration)
    {
        SoundManager.Instance.FadeOutSound(id, Duration);
    }
}
