/*
 * When a MainCar-tagged collider enters, applies gamjumwin(41) and plays the gamjum sound if the
 * arrow lights are both 0, both 1, or arrowlight1 is 1, then calls EndInvoke two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class EndCol2 : MonoBehaviour {
	public GearSwich imt3;

	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.tag == "MainCar"){
			if(imt3.arrowlight2 == 0 && imt3.arrowlight1 == 0 ||
			   imt3.arrowlight2 == 1 && imt3.arrowlight1 == 1 ||
			   imt3.arrowlight1 == 1){
				imt3.gamjumwin(41);imt3.gamjum.Play();}
		Invoke ("EndChk",2);
		}
	}

	public void EndChk(){imt3.EndInvoke();}
	public void Main() {
	}
}
