/*
 * Steers a computer car round the waypoint loop, moving to the next waypoint once the target is
 * its position, turning the front wheels toward the target and driving the rear ones.
 */
using UnityEngine;

[System.Serializable]
public class AICarScript : MonoBehaviour {
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public float maxSteer = 30;
	public float motorTorque = 50;
	public WayPoint waypoint;

	public void Start () {
		waypoint = WayPoint.start;
	}

	public void Update () {
		Vector3 target = waypoint.CalculateTargetPosition(transform.position);
		if (waypoint.next && target == waypoint.next.transform.position)
			waypoint = waypoint.next;
		Vector3 local = transform.InverseTransformPoint(target);
		// A target at local (10, 0, 10) is 45 degrees off and is clamped to 30.
		float steer = Mathf.Clamp(Mathf.Atan2(local.x, local.z) * Mathf.Rad2Deg, -maxSteer, maxSteer);
		wheelFL.steerAngle = steer;
		wheelFR.steerAngle = steer;
		wheelRL.motorTorque = motorTorque;
		wheelRR.motorTorque = motorTorque;
	}
}
