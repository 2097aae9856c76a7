/*
 * Action node that returns Level.Active through an out parameter; its Out link always reports
 * true.
 */
using UnityEngine;

[FriendlyNameAttribute("Get Active Level")]
[NodePath("Actions/Game")]

public class uScriptAct_GetActiveLevel : uScriptLogic
{
    private bool mHasJustWon;

    public bool  Out { get { return true; } }

    /// <summary>
    /// Reads the static value each time In runs, so callers get the current level.
    /// </summary>
    public void In([RequiresLink] out Level active)
    {
        active = Level.Active; 
    }

}
