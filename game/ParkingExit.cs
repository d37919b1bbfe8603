/*
 * When something enters the trigger, saves 7 under "SceneCheck" and then loads the
 * MiddleScene_Juhang scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class ParkingExit : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerPrefs.SetInt("SceneCheck", 7);
		SceneManager.LoadScene("MiddleScene_Juhang");
	}

	public virtual void Main()
	{
	}

	public ParkingExit()
	{
	}
}
