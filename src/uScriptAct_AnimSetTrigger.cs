using UnityEngine;

[NodePath("Actions/Animator")]
[FriendlyName("Set Trigger")]
/// <summary>
/// Sets a trigger parameter of an attached Animator.
/// </summary>
public class uScriptAct_AnimSetTrigger : uScriptLogic
{
    public void In(GameObject animator, string name)
    {
        if (animator == null)
        {
            return;
        }

        Animator a = animator.GetComponent<Animator>();
        if (a != null)
        {
            // The name is passed unchanged and has to match a trigger parameter in the Animator's
            // controller.
            a.SetTrigger(name);
        }
    }

    public bool Out { get { return true; } }
}
