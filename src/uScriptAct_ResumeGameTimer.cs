/*
 * Resumes the game timer through the Game singleton when one exists; Out is always true.
 */
using UnityEngine;

[NodePath("Actions/Game")]
[FriendlyName("Resume Game Timer")]
public class uScriptAct_ResumeGameTimer : uScriptLogic
{

    public void In()
    {
        if (Game.Instance == null)
        {
            return;
        }
        Game.Instance.ResumeGameTimer();
    }

    public bool Out { get { return true; } }
}
