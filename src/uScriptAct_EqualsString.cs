/*
 * Compares two strings by value; Out holds the latest result and is false before In first runs.
 */
using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Equals String")]
public class uScriptAct_EqualsString : uScriptLogic
{
    bool mEqual = false;
    public void In([RequiresLink] string Variable, string String)
	{
        mEqual = ( Variable == String );
    }

    public bool Out { get { return mEqual; } }
}
#pragma warning restore
