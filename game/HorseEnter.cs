/*
 * Shows Horse_Truck and hides Horse_Island when something enters the trigger and the saved
 * "carnum" value is 1.
 */
using System;
using UnityEngine;

[Serializable]
public partial class HorseEnter : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		SaveData2 = PlayerPrefs.GetInt("carnum");
		if (SaveData2 == 1)
		{
			Horse_Truck.SetActive(true);
			Horse_Island.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}

	public HorseEnter()
	{
	}
}
