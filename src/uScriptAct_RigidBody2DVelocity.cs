/*
 * Declares an Actions/Game node named Rigidbody Velocity with no inputs or outputs.
 */
using UnityEngine;

[NodePath("Actions/Game")]
[FriendlyName("Rigidbody Velocity")]
public class uScriptAct_RigidBody2DVelocity : uScriptLogic
{
}
