using UnityEngine;

[FriendlyName("Stop Animator")]
[NodePath("Actions/Animator")]
/// <summary>
/// Disables an Animator for a given game object.
/// </summary>
public class uScriptAct_AnimStop : uScriptLogic
{
    public void In(GameObject animator)
    {
        if (animator == null)
        {
            return;
        }

        Animator a = animator.GetComponent<Animator>();
        if (a != null)
        {
            // Disabling the component stops it from updating the object. Enable Animator or Play
            // Animator turn it back on.
            a.enabled = false;
        }
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
