/*
 * Switches the loaded map between two prefabs at a zone boundary. When an object tagged MainCar or
 * FreeJuhang leaves the trigger, pause or pause2 freezes the game and shows a menu with a button;
 * which one runs depends on whether CityOff is active. GinungOn and CityOn then swap the prefab
 * instances loaded from Resources and undo the pause. Every method works on Panel_Person while it
 * is active and on Panel otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class GinungMapOnOff : MonoBehaviour
{
	public GameObject GinungOnOff;

	public GameObject CityOff;

	public GameObject CityOnOff;

	public GameObject Panel_Person;

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
		{
			if ((CityOff.activeInHierarchy == true))
				pause();
			else if (!CityOff.activeInHierarchy)
				pause2();
		}
	}

	/// <summary>
	/// Sets timeScale to 0, which halts time-scaled motion and physics, pauses all audio, and shows
	/// GinungOnBtn.
	/// </summary>
	public virtual void pause()
	{
		if (!Panel_Person.activeInHierarchy)
		{
			// GameObject.Find only returns active objects, so the panel must be active;
			// Transform.Find locates its children by name even while they are inactive.
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("GinungOnBtn").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("GinungOnBtn").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	}

	/// <summary>
	/// Same as pause, but shows CityOnBtn2.
	/// </summary>
	public virtual void pause2()
	{
		if (!Panel_Person.activeInHierarchy)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("CityOnBtn2").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("CityOnBtn2").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	}

	/// <summary>
	/// Hides CityOff, destroys the CityOnOff clone found by its instance name, and loads GinungMap;
	/// the new instance is kept in GinungOnOff so CityOn can destroy it.
	/// </summary>
	public virtual void GinungOn()
	{
		CityOff.SetActive(false);
		CityOnOff = GameObject.Find("CityOnOff(Clone)");
		Destroy(CityOnOff);
		// Destroy takes effect at the end of the frame, so assets still referenced by the
		// destroyed map may survive this unload.
		Resources.UnloadUnusedAssets();
		GinungOnOff = (GameObject)Instantiate(Resources.Load("GinungMap"));
		if (!Panel_Person.activeInHierarchy)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("GinungOnBtn").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(false);
			// Restores the time scale and audio paused by pause.
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("GinungOnBtn").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
	}

	/// <summary>
	/// Reverse of GinungOn; its new instance gets the name CityOnOff(Clone) that GinungOn looks up.
	/// </summary>
	public virtual void CityOn()
	{
		CityOff.SetActive(true);
		Destroy(GinungOnOff);
		Resources.UnloadUnusedAssets();
		CityOnOff = (GameObject)Instantiate(Resources.Load("CityOnOff"));
		if (!Panel_Person.activeInHierarchy)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("CityOnBtn2").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("CityOnBtn2").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
	}

	public virtual void Main()
	{
	}
}
