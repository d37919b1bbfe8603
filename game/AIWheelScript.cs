/*
 * Keeps a visible wheel in step with its WheelCollider on every physics step. It spins the wheel
 * by the collider's rpm, turns it to the steer angle, and places it from a downward raycast so it
 * follows suspension travel.
 */
using UnityEngine;

public class AIWheelScript : MonoBehaviour {

	public WheelCollider myWheelCollider;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// rpm / 60 gives turns per second, and 360 turns that into degrees: 120 rpm over a 0.02 s
		// step is 14.4 degrees.
		transform.Rotate (myWheelCollider.rpm / 60 * 360 * Time.deltaTime	, 0, 0);

		Vector3 localAngle = transform.localEulerAngles;

		localAngle.y = myWheelCollider.steerAngle - transform.localEulerAngles.z;

		transform.localEulerAngles = localAngle;

		RaycastHit hit;

		Vector3 wheelTransform;

		// The ray runs one radius plus the full suspension length below the collider.
		if (Physics.Raycast(myWheelCollider.transform.position, -myWheelCollider.transform.up, out hit, myWheelCollider.radius + myWheelCollider.suspensionDistance)) {
			// On a hit, the wheel centre sits one radius above the ground point.
			wheelTransform = hit.point + myWheelCollider.transform.up * myWheelCollider.radius;

		} else {
			// On a miss, the wheel hangs at full suspension extension.
			wheelTransform = myWheelCollider.transform.position - myWheelCollider.transform.up * myWheelCollider.suspensionDistance;
		}
			
		transform.position = wheelTransform;

	}
}
