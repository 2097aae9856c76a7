/*
 * Raises a speed value read from a linked variable by accelerationSpeed per second, clamps it to
 * 1..10 and writes it back out, then drives every WheelJoint2D on the car with a motor speed of
 * log10 of that value times maxSpeed.
 */
using UnityEngine;

[FriendlyName("Car Accelerate")]
[NodePath("Actions/Car")]

public class uScriptAct_CarAccelerate : uScriptLogic
{
    private float startTime;

    public void In(
        [FriendlyName("Car")]
       GameObject car,
        [RequiresLink]
        [FriendlyName("Speed Value Read")]
        float speedValueRead,
        [RequiresLink]
        [FriendlyName("Speed Value Write")]
        out float speedValueWrite,
        [FriendlyName("Time Distance")]
        float timeDistance = 0.1f,
        [FriendlyName("Acceleration Speed")]
        float accelerationSpeed = 0.1f,
        [FriendlyName("Max Speed")]
        float maxSpeed = 1000)
    {
        if (car == null)
        {
            // With no car the written speed is 0 and no joint is touched.
            speedValueWrite = 0f;
            return;
        }
        if (startTime == 0)
        {
            startTime = Time.fixedTime;
        }
        // Example: read 2, accelerationSpeed 0.1 and deltaTime 0.02 give 2.002.
        speedValueWrite = speedValueRead + accelerationSpeed * Time.deltaTime;

        //**** clamp to [1..10] ****//
        if (speedValueWrite < 1)
            speedValueWrite = 1;
        if (speedValueWrite > 10)
            speedValueWrite = 10;

        //**** get the WheelJoints ****//
        WheelJoint2D[] joints = car.GetComponents<WheelJoint2D>();
        JointMotor2D jointMotor2D;
        jointMotor2D = new JointMotor2D();
        //**** set the wheelspeed depending on the log of speedValue ****//
        float logSpeed = Mathf.Log10(speedValueWrite);
        // log10 maps the clamped range 1..10 onto 0..1, so speed 1 stops the motor, 10 runs it at
        // maxSpeed, and about 3.16 gives half of maxSpeed.
        jointMotor2D.motorSpeed = logSpeed * maxSpeed;
        for (int i = 0; i < joints.Length; i++)
        {
            // The motor is a struct assigned whole, so each joint's torque limit is copied in
            // first and only motorSpeed changes.
            jointMotor2D.maxMotorTorque = joints[i].motor.maxMotorTorque;
            joints[i].motor = jointMotor2D;
        }
    }

    public bool Out { get { return true; } }
}
