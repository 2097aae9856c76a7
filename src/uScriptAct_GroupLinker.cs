/*
 * A pass-through node: In does nothing and Out is always true.
 */
using UnityEngine;

[FriendlyName("Group Linker")]
[NodePath("Actions/Helper")]
public class uScriptAct_GroupLinker : uScriptLogic
{

    public void In()
    {
        
    }

    public bool Out { get { return true; } }
}
