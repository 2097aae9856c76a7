/*
 * Fades out the game's music over Duration, 0.5 by default, passing 0 as the second argument;
 * nothing happens when no Game instance exists.
 */
using UnityEngine;
using System.ComponentModel;

[FriendlyName("Fade Out Music")]
[NodePath("Actions/Music")]
public class uScriptAct_MusicFadeOut : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In([DefaultValue(0.5f)] float Duration)
    {
        if (Game.Instance == null)
        {
            return;
        }
        Game.Instance.FadeOutMusic(Duration, 0f);
    }
}
