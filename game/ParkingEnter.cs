/*
 * When something enters the trigger, saves 12 under "SceneCheck" and then loads the
 * MiddleScene_Parking scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class ParkingEnter : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerPrefs.SetInt("SceneCheck", 12);
		SceneManager.LoadScene("MiddleScene_Parking");
	}

	public virtual void Main()
	{
	}

	public ParkingEnter()
	{
	}
}
