/*
 * Finds the uScript_GameLevelEvents component on the active level and passes Duration, 1 by
 * default, to its BlockTouchHandling; without an active level or that component nothing happens.
 */
using UnityEngine;
using System.ComponentModel;

[NodePath("Actions/Game")]
[FriendlyName("Block Touch Events")]
public class uScriptAct_GameBlockTouchEvents : uScriptLogic
{

    public void In([DefaultValue(1.0f)] float Duration)
    {
        if (Level.Active == null)
        {
            return;
        }

        uScript_GameLevelEvents script = Level.Active.GetComponent<uScript_GameLevelEvents>();
        if (script != null)
        {
            script.BlockTouchHandling(Duration);
        }
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
