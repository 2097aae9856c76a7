using UnityEngine;

[FriendlyName("Enable Animator")]
[NodePath("Actions/Animator")]
/// <summary>
/// Enables an Animator for a given game object.
/// </summary>
public class uScriptAct_AnimEnable : uScriptLogic
{
    public void In(GameObject animator)
    {
        if (animator == null)
        {
            return;
        }

        // Objects without an Animator are left as they are, and Out still fires.
        Animator a = animator.GetComponent<Animator>();
        if (a != null)
        {
            a.enabled = true;
        }
    }

    public bool Out { get { return true; } }
}
