using UnityEngine;

public class CarController : MonoBehaviour {

	public WheelCollider frontWheelCollider;
	public WheelCollider backWheelCollider;
	public float speed = 1.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		frontWheelCollider.motorTorque = speed;
		backWheelCollider.motorTorque = speed;
		frontWheelCollider.brakeTorque = 0.0f;
		backWheelCollider.brakeTorque = 0.0f;
	}
}
