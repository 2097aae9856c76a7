/*
 * Queries the active level for the flag with the given name and exposes the answer as Set and Not
 * Set outputs, which are always opposites.
 */
using UnityEngine;

[NodePath("Conditions/Game")]
[FriendlyName("Is Named Flag Set")]
public class uScriptAct_GameIsNamedFlagSet : uScriptLogic
{
    bool flagSet = false;

    [FriendlyName("Set")]
    public bool True { get { return flagSet; } }

    [FriendlyName("Not Set")]
    public bool False { get { return !flagSet; } }

    public void In(string name)
    {
        flagSet = Level.Active.IsNamedFlagSet(name);
    }
}
#pragma warning restore
