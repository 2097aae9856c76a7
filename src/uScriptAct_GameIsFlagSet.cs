/*
 * Asks the active level whether its flag is set and routes to Set or Not Set; In expects
 * Level.Active to exist.
 */
using UnityEngine;

[NodePath("Conditions/Game")]
[FriendlyName("Is Flag Set")]
public class uScriptAct_GameIsFlagSet : uScriptLogic
{
    bool flagSet = false;

    [FriendlyName("Set")]
    public bool True { get { return flagSet; } }

    [FriendlyName("Not Set")]
    public bool False {  get { return !flagSet; } }

    public void In()
    {
        flagSet = Level.Active.IsFlagSet(); 
    }
}
#pragma warning restore
