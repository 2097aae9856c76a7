/*
 * Turns on the Animator of the given object, if it has one, and activates each direct child of
 * that object; the Out socket is always true.
 */
using UnityEngine;

[FriendlyName("Play Animator")]
[NodePath("Actions/Animator")]
/// <summary>
/// Plays an Animator for a given game object.
/// </summary>
public class uScriptAct_AnimPlay : uScriptLogic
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
            a.enabled = true;
        }

        // Only direct children are activated, so a deeper descendant whose own active flag is off
        // stays inactive.
        for (int i = 0; i < animator.transform.childCount; i++)
        {
            animator.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    public bool Out { get { return true; } }
}
#pragma warning restore
