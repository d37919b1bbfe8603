using System;
using UnityEngine;

[Serializable]
public partial class TrainAccident : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		MainCar.AddForce(new Vector3(0.200000003f, (float)1, 0.200000003f) * (float)100000);
		MainCar.AddTorque(new Vector3((float)1, (float)1, (float)1) * (float)150000);
	}

	public virtual void Main()
	{
	}

	public TrainAccident()
	{
	}
}
