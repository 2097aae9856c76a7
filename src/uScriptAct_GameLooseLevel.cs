/*
 * Reports a loss to the active level through HandleWinningCondition(false), and On Loose is true
 * only when that call returned true; without an active level the previous result stays.
 */
using UnityEngine;

[FriendlyName("Loose Level")]
[NodePath("Actions/Game")]
public class uScriptAct_GameLooseLevel : uScriptLogic
{
    bool mHasJustLost;

    [FriendlyName("On Loose")]
    public bool OnLoose
    {
        get
        {
            return mHasJustLost;
        }
    }

    public void In()
    {
        if (Level.Active == null)
        {
            return;
        }

        mHasJustLost = Level.Active.HandleWinningCondition(false);
    }
}
#pragma warning restore
