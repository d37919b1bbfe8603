/*
 * Calls Gamjum(41) on the SceneJuhang whenever any collider enters this trigger, with no tag
 * check.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class ParkingCol : MonoBehaviour
{
	public SceneJuhang imt4;

	public GearSwich imt3;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerExit(Collider other)
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		this.imt4.Gamjum(41);
	}

	public virtual void Main()
	{
	}
}
