/*
 * Turns off touch handling on the active level's uScript_GameLevelEvents by clearing
 * isTouchHandlingActive; it does nothing when there is no active level or no such component.
 */
using UnityEngine;

[NodePath("Actions/Game")]
[FriendlyName("Disable Touch Events")]
public class uScriptAct_GameDisableTouchEvents : uScriptLogic
{

    public void In()
    {
        if (Level.Active == null)
        {
            return;
        }
        uScript_GameLevelEvents script = Level.Active.GetComponent<uScript_GameLevelEvents>();
        if (script != null)
        {
            script.isTouchHandlingActive = false; ;
        }
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
