/*
 * Turns the input axes and brake values into wheel settings every frame: Steer and SteerAndMotor
 * wheels turn, Motor and SteerAndMotor wheels drive, every wheel brakes; wheelsType must be as
 * long as wheels.
 */
using UnityEngine;

public class CarControleScript : MonoBehaviour {
	public WheelCollider[] wheels;
	public wheelType[] wheelsType;
	public float steerAngle = 30;
	public float motorTorque = 100;
	public float brakeTorque = 200;
	public float brakeInput;
	public float steerInput;
	public bool braked;

	public virtual void Update() {
		float steer = Mathf.Clamp(steerInput + Input.GetAxis("Horizontal"), -1, 1);
		float motor = Input.GetAxis("Vertical");
		float brake = braked ? 1 : brakeInput;
		for (int i = 0; i < wheels.Length; i++) {
			if (wheelsType[i] == wheelType.Steer || wheelsType[i] == wheelType.SteerAndMotor)
				wheels[i].steerAngle = steer * steerAngle;
			if (wheelsType[i] == wheelType.Motor || wheelsType[i] == wheelType.SteerAndMotor)
				wheels[i].motorTorque = motor * motorTorque;
			wheels[i].brakeTorque = brake * brakeTorque;
		}
		// braked lasts one frame; it must be set again each frame to keep full braking.
		braked = false;
	}
}
