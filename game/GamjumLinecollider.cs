/*
 * Reacts to the car by the number in CollName, applying SceneJuhang.Gamjum codes or calling
 * GearSwich messages on enter, stay or exit. Stay-based zones count down five-second timers in
 * stay time, and zone 701 sets GvarOut on exit and checks the indicators seven seconds later.
 */
using UnityEngine;
 
[System.Serializable]
public class GamjumLinecollider : MonoBehaviour {



	public int CollName;
	public SceneJuhang imt4;
	public GearSwich imt3;
	public CarControleScriptAndroid imt;
	public float mytimer5 ;
	public float mytimer6 ;

	public GamjumLinecollider()
	{
		mytimer5 = 5;
		mytimer6 = 5;
	}
	public void Start () {
	
	}
	

	public void OnTriggerEnter(Collider other){
		if(CollName == 888)imt4.Gamjum(14);
		if(CollName == 999)imt4.Gamjum(15);
		if(CollName == 666)imt4.Gamjum(16);
		if(CollName == 153){imt3.endmentJu.Play();imt3.EndMessage();}
		if(CollName == 30 && other.tag == "MainCar")imt3.SchoolMessage();
		if(CollName == 40)imt3.CrossMessage();
		if(CollName == 41)imt4.Gamjum(36);
		if(CollName == 222)imt4.Gamjum(20);
		if(CollName == 701 && imt3.arrowlight1 == 0)imt4.Gamjum(31);
	}
	public void OnTriggerStay(Collider other){
		if(CollName == 555){
			mytimer5 -= Time.deltaTime;
			if(mytimer5 < 0){mytimer5 = 5;imt4.Gamjum(17);}
		}
		// Zone 1000 counts only while currentSpeed is exactly 0; every five seconds stopped, code
		// 22 applies unless slider.value is 2 and breakon is 1.
		if(CollName == 1000 && imt.currentSpeed == 0){
			mytimer6 -= Time.deltaTime;
			if(mytimer6 < 0){
				mytimer6 = 5;
				if(imt3.slider.value != 2 || imt.breakon != 1){
					imt4.Gamjum(22);
					mytimer6 = 5;
				}
			}
		}
		if(CollName == 888)imt4.NoSkidding = 1;
	}
	
	public void OnTriggerExit(Collider other){
		if(CollName == 555)mytimer5 = 5;
		if(CollName == 30 && other.tag == "MainCar")imt3.SchoolMessage();
		if(CollName == 153){imt3.audiovar = 28;imt3.endboxc = 1;}
		if(CollName == 888)imt4.NoSkidding = 0;
		if(CollName == 701){
			// Setting GvarOut to 701 makes the lane triggers skip their checks and schedule its
			// reset.
			imt4.GvarOut = 701;
			Invoke ("WayLightChk2",7);
		}
	}
	public void WayLightChk2(){
		if(imt3.arrowlight1 == 1 && imt3.arrowlight2 == 0)imt3.allowlightSW();
		if(imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0)imt3.allowlightSW2();
	}


	public void Main() {
	}

}
