/*
 * Sets the motor speed of every WheelJoint2D on a car to the given value, keeping each joint's
 * existing maximum torque.
 */
using UnityEngine;

[FriendlyName("Car Controller")]
[NodePath("Actions/Car")]

public class uScriptAct_CarController : uScriptLogic
{
    public void In(
        [FriendlyName("Car")]
       GameObject car,
        [FriendlyName("Speed")]
       float speed = 0)
    {
        if (car == null)
        {
            return;
        }
        WheelJoint2D[] joints = car.GetComponents<WheelJoint2D>();
        JointMotor2D jointMotor2D;
        jointMotor2D = new JointMotor2D();
        jointMotor2D.motorSpeed = speed;
        for (int i = 0; i < joints.Length; i++)
        {
            // A new JointMotor2D starts with zero torque, so without copying the joint's limit
            // here the assigned motor would have none.
            jointMotor2D.maxMotorTorque = joints[i].motor.maxMotorTorque;
            joints[i].motor = jointMotor2D;
        }

    }

    public bool Out { get { return true; } }
}
