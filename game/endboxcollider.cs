/*
 * Sets GearSwich.endboxc to 1 when a MainCar-tagged collider enters; Main looks the GearSwich up.
 */
using UnityEngine;

[System.Serializable]
public class endboxcollider : MonoBehaviour {
	public GearSwich imt3;

	
	public void OnTriggerEnter(Collider other){
		if(other.tag == "MainCar")imt3.endboxc = 1;
	}
	public void Main() {
		imt3 = FindObjectOfType(typeof(GearSwich)) as GearSwich;
	}
}
