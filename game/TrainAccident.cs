/*
 * When something enters the trigger, throws MainCar mostly upward and sets it spinning.
 */
using System;
using UnityEngine;

[Serializable]
public partial class TrainAccident : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		// After scaling, the force is (20000, 100000, 20000), and the torque is 150000 on each
		// axis.
		MainCar.AddForce(new Vector3(0.2f, 1, 0.2f) * 100000);
		MainCar.AddTorque(new Vector3(1, 1, 1) * 150000);
	}

	public virtual void Main()
	{
	}

	public TrainAccident()
	{
	}
}
