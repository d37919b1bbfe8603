/*
 * Alternates between the city scenery and a CityHighWay prefab. On exit by a MainCar or
 * FreeJuhang-tagged collider, pause shows a prompt, then CityOff is toggled and either the
 * CityOnOff clone or the current Mountain is destroyed. CityOn or CityHighWay then spawns the next
 * scenery, hides its prompt and resumes time and audio.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class CrossOnOff_CityWay : MonoBehaviour {

	
	public GameObject Mountain;
	public GameObject CityOff;
	public GameObject CityOnOff;
	public GameObject Panel_Person;




	public void OnTriggerExit(Collider other){
		if (other.CompareTag("MainCar")||other.CompareTag("FreeJuhang"))
		{
			if(CityOff.activeInHierarchy == true)
			{
				// pause runs before CityOff is toggled, so with CityOff active it shows
				// CityHighWayBtn, and with it inactive it shows CityOnBtn.
				pause ();
				CityOff.SetActive(false);
				CityOnOff = GameObject.Find ("CityOnOff(Clone)");
				Destroy (CityOnOff);
				// Unloading after Destroy lets assets referenced only by the removed scenery be
				// freed.
				Resources.UnloadUnusedAssets();
			}
			else if(CityOff.activeInHierarchy == false)
			{
				pause ();
				CityOff.SetActive(true);
				Destroy (Mountain);
				Resources.UnloadUnusedAssets();
			}
		}
		
	}

	public void pause(){
		if(Panel_Person.activeInHierarchy == false){
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(true);
			// The button shown depends on CityOff at call time, so pause must run before CityOff
			// changes.
			if(CityOff.activeInHierarchy == false)GameObject.Find("Panel").transform.Find("CityOnBtn").gameObject.SetActive(true);
			else GameObject.Find("Panel").transform.Find("CityHighWayBtn").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else if(Panel_Person.activeInHierarchy == true){
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(true);
			if(CityOff.activeInHierarchy == false)GameObject.Find("Panel_Person").transform.Find("CityOnBtn").gameObject.SetActive(true);
			else GameObject.Find("Panel_Person").transform.Find("CityHighWayBtn").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	}
	public void CityOn()
	{
		// The instance is stored here, but the next exit looks the clone up by name instead of
		// using this reference.
		CityOnOff = Instantiate(Resources.Load("CityOnOff")) as GameObject;

		if(Panel_Person.activeInHierarchy == false)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("CityOnBtn").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("CityOnBtn").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
	}
	public void CityHighWay()
	{
		// The highway instance goes into Mountain, so the next exit with CityOff inactive destroys
		// it.
		Mountain = Instantiate(Resources.Load("CityHighWay")) as GameObject;
		
		if(Panel_Person.activeInHierarchy == false)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("CityHighWayBtn").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("CityHighWayBtn").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
	}

}
