/*
 * Component with no behaviour; every method body is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public NewBehaviourScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
