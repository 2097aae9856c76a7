/*
 * Compares two GameObjects with Unity's equality operator; Out carries the result of the latest In
 * call, and it is false before the first call.
 */
using UnityEngine;

[NodePath("Conditions/Comparison")]
[FriendlyName("Equals GameObject")]
public class uScriptAct_EqualsGameObject : uScriptLogic
{
    bool mEqual = false;
    public void In([RequiresLink] GameObject Variable, [RequiresLink]
																	
																	[FriendlyName("GameObject")] GameObject B)
	{
        mEqual = ( Variable == B );
    }

    public bool Out { get { return mEqual; } }
}
#pragma warning restore
