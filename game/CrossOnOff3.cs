/*
 * Reactivates CityOff, if inactive, when a MainCar or FreeJuhang-tagged collider enters; Mountain
 * is not used.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class CrossOnOff3 : MonoBehaviour {


	public GameObject Mountain;
	public GameObject CityOff;


	public void OnTriggerEnter(Collider other){
		
		if (other.CompareTag("MainCar")||other.CompareTag("FreeJuhang"))
		{
			if(CityOff.activeInHierarchy == false)
			{
				CityOff.SetActive(true);
			}
		}
		
	}

}
