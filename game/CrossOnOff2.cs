/*
 * Swaps scenery when a MainCar or FreeJuhang-tagged collider leaves the trigger, pausing until a
 * resume method runs. Exit while CityOff is active shows the SummerBtn prompt, hides sea and
 * CityOff and destroys the CityOnOff clone; exit while it is inactive shows the CityOnBtn prompt,
 * reactivates CityOff and destroys the current Mountain. CityOn, WinterM and SummerM each load a
 * prefab from Resources, hide their prompt and restore time and audio. Prompts go to Panel_Person
 * when it is active, otherwise to Panel.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class CrossOnOff2 : MonoBehaviour {

	public GameObject Snow;
	public GameObject Snow2;
	public GameObject Mountain;
	public GameObject sea;
	public GameObject CityOff;
	public GameObject CityOnOff;
	public GameObject Panel_Person;
	public int SaveData;


	public void OnTriggerExit(Collider other){
		if (other.CompareTag("MainCar")||other.CompareTag("FreeJuhang"))
		{
			// The branch follows CityOff's current state, so each exit flips between the two
			// layouts.
			if(CityOff.activeInHierarchy == true)
			{
				pause ();
				sea.SetActive(false);
				CityOff.SetActive(false);
				// The clone is found by the name Unity gives an instance of the CityOnOff prefab,
				// which the CityOn methods create.
				CityOnOff = GameObject.Find ("CityOnOff(Clone)");
				Destroy (CityOnOff);
				// Unloading after Destroy lets assets used only by the removed scenery be freed.
				Resources.UnloadUnusedAssets();
			}
			else if(CityOff.activeInHierarchy == false)
			{
				pause2 ();
				CityOff.SetActive(true);
				// SaveData 12 leaves both snow objects as they are; any other value hides them.
				if(SaveData != 12)
				{
					Snow.SetActive(false);
					Snow2.SetActive(false);
				}
				sea.SetActive(true);
				Destroy (Mountain);
				Resources.UnloadUnusedAssets();
			}
		}
		
	}
	
	public void pause(){
		if(Panel_Person.activeInHierarchy == false){
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("SummerBtn").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(true);
			// A timeScale of 0 stops scaled time, so Update-driven motion and Invoke timers halt
			// until a resume method sets it back to 1.
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("SummerBtn").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	}
	public void pause2(){
		if(Panel_Person.activeInHierarchy == false){
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("CityOnBtn").gameObject.SetActive(true);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("CityOnBtn").gameObject.SetActive(true);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(true);
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
	}

	/// <summary>
	/// Instantiates the CityOnOff prefab that the next exit with CityOff active destroys, then
	/// hides the CityOnBtn prompt and resumes time and audio.
	/// </summary>
	public void CityOn()
	{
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
		if(SaveData != 12)
		{
			Snow.SetActive(false);
			Snow2.SetActive(false);
		}
	}
	public void WinterM()
	{
		// SaveData is read from the carnum preference only here, so the snow checks in later exits
		// and CityOn use the value from the last WinterM call, or the serialized value before one.
		SaveData = PlayerPrefs.GetInt("carnum");
		Mountain = Instantiate(Resources.Load("WinterM")) as GameObject;
		if(Panel_Person.activeInHierarchy == false)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("SummerBtn").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(false);
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("SummerBtn").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(false);
		}
		if(SaveData != 12)
		{
			Snow.SetActive(true);
			Snow2.SetActive(true);
		}
		if(CityOff.activeInHierarchy == true)CityOff.SetActive(false);
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	/// <summary>
	/// Same as WinterM, but spawns SummerM and leaves SaveData and the snow objects untouched.
	/// </summary>
	public void SummerM()
	{
		Mountain = Instantiate(Resources.Load("SummerM")) as GameObject;
		
		if(Panel_Person.activeInHierarchy == false)
		{
			GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("SummerBtn").gameObject.SetActive(false);
			GameObject.Find("Panel").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		else
		{
			GameObject.Find("Panel_Person").transform.Find("menuback").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("SummerBtn").gameObject.SetActive(false);
			GameObject.Find("Panel_Person").transform.Find("WaitText").gameObject.SetActive(false);
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		if(CityOff.activeInHierarchy == true)CityOff.SetActive(false);
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

}
