/*
 * Tells the active LevelIntro that its intro has finished, or logs an error when no LevelIntro is
 * active; Out is always true.
 */
using UnityEngine;

[NodePath("Actions/Intro")]
[FriendlyName("Intro Finished")]
public class uScriptAct_IntroFinished : uScriptLogic
{

    public void In()
    {
        if (LevelIntro.Active != null)
        {
            LevelIntro.Active.IntroFinished();
        }
        else
        {
            Debug.LogError("There is no active LevelIntro instance avaliable!");
        }
    }

    public bool Out { get { return true; } }
}
