/*
 * Adds this frame's delta time, scaled by Fact, to A; with Fact 2 and deltaTime 0.02, 5 becomes
 * 5.04.
 */
using UnityEngine;
using System.ComponentModel;

[NodePath("Actions/Math/Float")]
[FriendlyName("Add Delta Time")]
public class uScriptAct_FloatAddDeltaTime : uScriptLogic
{

    public bool Out { get { return true; } }

    public void In([RequiresLink] 
				   float A, [DefaultValue(1.0f)] float Fact, out float Result)
    {
        Result = A + Time.deltaTime * Fact;
    }
}
