/*
 * Switches music looping on or off through the Game singleton, on by default; it does nothing
 * while no Game instance exists.
 */
using UnityEngine;
using System.ComponentModel;

[FriendlyName("Music Loop")]
[NodePath("Actions/Music")]
public class uScriptAct_MusicLoop : uScriptLogic
{

    public void In(
        [DefaultValue(true)]
		bool loop)
    {
        if (Game.Instance == null)
        {
            return;
        }
        Game.Instance.MusicLoopEnable(loop);
    }

    public bool Out { get { return true; } }
}
