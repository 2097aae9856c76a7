/*
 * A node whose In does no work beyond checking for an active level; its two outputs are opposites,
 * each read live from Level.Active.Playing whenever queried.
 */
using UnityEngine;

[FriendlyName("Win Fail Gate")]
[NodePath("Actions/Game")]

public class uScripAct_WinFailGate : uScriptLogic
{
    public void In()
    {
        if (Level.Active == null)
        {
            return;
        }
    }

    public bool StillPlaying{ get { return Level.Active.Playing; } }
    public bool NotPlaying{ get { return !Level.Active.Playing; } }
}
