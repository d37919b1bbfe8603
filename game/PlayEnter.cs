/*
 * When something enters the trigger, saves 11 under "SceneCheck" and then loads the CarPlayGround
 * scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class PlayEnter : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerPrefs.SetInt("SceneCheck", 11);
		SceneManager.LoadScene("CarPlayGround");
	}

	public virtual void Main()
	{
	}

	public PlayEnter()
	{
	}
}
