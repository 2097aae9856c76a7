/*
 * Reports a win to the active level through HandleWinningCondition(true), and On Win is true only
 * when that call returned true; without an active level the previous result stays.
 */
using UnityEngine;

[FriendlyName("Win Level")]
[NodePath("Actions/Game")]
public class uScriptAct_GameWinLevel : uScriptLogic
{
    bool mHasJustWon;

    [FriendlyName("On Win")]
    public bool OnWin
    {
        get
        {
            return mHasJustWon;
        }
    }

    public void In()
    {
        if (Level.Active == null)
        {
            return;
        }

        mHasJustWon = Level.Active.HandleWinningCondition(true);
    }
}
#pragma warning restore
