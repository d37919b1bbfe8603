/*
 * Sets GearSwich.DolBalVar to 1 on trigger entry when it is 0 and DolBalChk equals randomvar.
 */
using UnityEngine;

[System.Serializable]
public class DolBalColl : MonoBehaviour {

	public GearSwich imt3;
	public int DolBalChk;
	
	public void OnTriggerExit(Collider other){
		
	}
	
	public void OnTriggerStay(Collider other){
	}
	public void OnTriggerEnter(Collider other){
		if(imt3.DolBalVar == 0 && DolBalChk == imt3.randomvar)imt3.DolBalVar = 1;
	}

}
