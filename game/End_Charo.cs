/*
 * Sets GearSwich.endvar to 1 and calls EndInvoke as soon as a MainCar-tagged collider enters; Main
 * looks up the GearSwich.
 */
using UnityEngine;
 
[System.Serializable]
public class End_Charo : MonoBehaviour {
	
	public GearSwich imt3;

	public void Start () {
	
	}
	
	public void Update () {
	
	}
	public void OnTriggerEnter(Collider other){
		if(other.tag == "MainCar"){
			imt3.endvar = 1;
			imt3.EndInvoke();
		}
	}

	public void Main() {
		imt3 = FindObjectOfType(typeof(GearSwich)) as GearSwich;
	}
}
