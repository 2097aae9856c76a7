/*
 * Checks whether the Collider2D components of two objects touch and routes to Touching or Not
 * Touching. A missing object or collider logs an error and reports not touching. Colliders that
 * are not triggers, or a pair where neither has an attached Rigidbody2D, only log errors, and the
 * touch check still runs.
 */
using UnityEngine;

[NodePath("Conditions/Physics (2D)")]
[FriendlyName("Triggers Touching")]
public class uScriptAct_Physics2DTriggersTouching : uScriptLogic
{
    /// <summary>
    /// Holds the last result; it is false until In first runs.
    /// </summary>
    bool mTouching = false;

    public bool Touching { get { return mTouching; } }

    [FriendlyName("Not Touching")]
    public bool NotTouching { get { return !mTouching; } }

    public void In(GameObject sensor1, GameObject sensor2)
    {
        if (sensor1 == null || sensor2 == null)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: one or two objects are null");
            mTouching = false;
            return;
        }

        Collider2D col1 = sensor1.GetComponent<Collider2D>();
        Collider2D col2 = sensor2.GetComponent<Collider2D>();

        // Each missing collider is logged on its own before the combined check, so the log names
        // every object that lacks one.
        if (col1 == null)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: GameObject '" + sensor1.name + "' is missing a Collider2D component");
        }
        if (col2 == null)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: GameObject '" + sensor2.name + "' is missing a Collider2D component");
        }

        if(col1 == null || col2 == null)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: one or two objects are missing a collider");
            mTouching = false;
            return;
        }

        if (col1.isTrigger == false)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: GameObject '" + sensor1.name + "' is not a trigger!");
        }

        if (col2.isTrigger == false)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: GameObject '" + sensor2.name + "' is not a trigger!");
        }

        if(col1.attachedRigidbody == null && col2.attachedRigidbody == null)
        {
            Debug.LogError("uScriptAct_Physics2DTriggersTouching: one of '" + sensor1.name + "' or '" + sensor2.name + "' have to be attached to a kinematic rigidbody!");
        }

        // IsTouching uses contacts from the last physics update, so a touch begun since then may
        // not show until the next step.
        mTouching = col1.IsTouching(col2);
    }
}
#pragma warning restore
