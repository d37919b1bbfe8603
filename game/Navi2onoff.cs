/*
 * Whenever any collider leaves this trigger, sets Navi2Var on the SceneJuhang to 11 and calls its
 * Navi2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class Navi2onoff : MonoBehaviour
{
	public SceneJuhang imt4;

	public virtual void OnTriggerExit(Collider other)
	{
		this.imt4.Navi2Var = 11;
		this.imt4.Navi2();
	}

	public virtual void Main()
	{
	}
}
