/*
 * Tracks which lane trigger the car enters and leaves, writing lane numbers into the shared
 * SceneJuhang state and calling its Gamjum with codes chosen from the direction of the lane change
 * and the GearSwich indicator fields. Enter records and checks a change, Exit records the lane
 * left, and delayed invokes recheck later.
 */
using UnityEngine;

[System.Serializable]
public class CharoChange : MonoBehaviour {

	public int CharoColl;
	public SceneJuhang imt4;
	public CarControleScriptAndroid imt3;
	public GearSwich imt5;
	public float mytimer6 ;
	public int CancelIvk;
	public bool Tvar ;
	public float mytimer62 ;
	public int k;

	public CharoChange()
	{
		mytimer6 = 1;
		mytimer62 = 4;
	}
	
	public void Start () {
	}


	public void OnTriggerEnter(Collider other){
		imt4.CRvarIn = CharoColl;
		// The oldest slot is shifted first so each slot takes the previous value before it is
		// overwritten; zero entries are not shifted.
		if(imt4.doubleCRck2 >= 1){imt4.doubleCRck3 = imt4.doubleCRck2;}
		if(imt4.doubleCRck1 >= 1){imt4.doubleCRck2 = imt4.doubleCRck1;}
		imt4.doubleCRck1 = imt4.CRvarIn;
		if(imt4.CRvarIn != imt4.CRvarOut){
			Invoke("DoubleCk",2);
			// A positive difference means the new lane number is higher than the one last exited;
			// CRvarOut of 0 or GvarOut of 701 skips every check.
			if(imt4.CRvarIn - imt4.CRvarOut > 0 && imt5.arrowlight2 == 0 && imt4.CRvarOut != 0 && imt4.GvarOut != 701 ||
			   imt4.CRvarIn - imt4.CRvarOut > 0 && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701){
				if(imt5.arrowRChk != 1)imt4.Gamjum(32);
			}
			if(imt4.CRvarIn - imt4.CRvarOut < 0 && imt5.arrowlight1 == 0 && imt4.CRvarOut != 0 && imt4.GvarOut != 701 ||
			   imt4.CRvarIn - imt4.CRvarOut < 0 && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701){
				if(imt5.arrowLChk != 1)imt4.Gamjum(32);
			}
			if(imt4.CRvarIn - imt4.CRvarOut > 0 && imt5.mytimerArrow2 >= 0 && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701){
				imt4.Gamjum(33);
				Invoke("CharoC",7);
			}
			if(imt4.CRvarIn - imt4.CRvarOut < 0 && imt5.mytimerArrow1 >= 0 && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701){
				imt4.Gamjum(33);
				Invoke("CharoC",7);
			}
			if(imt4.CRvarIn - imt4.CRvarOut > 0 && imt5.mytimerArrow2 <= 0 && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701){
				Invoke("CharoC",10);
				Invoke("CharoC",17);
			}
			if(imt4.CRvarIn - imt4.CRvarOut < 0 && imt5.mytimerArrow1 <= 0 && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701){
				Invoke("CharoC",10);
				Invoke("CharoC",17);
			}

		}
		if(imt4.GvarOut == 701)Invoke("Uturn",5);
	}
	public void CharoC(){
		if(imt5.mytimerArrow1 <= -10 && imt5.arrowlight1 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701 && imt4.CollName == 0 ||
		   imt5.mytimerArrow2 <= -10 && imt5.arrowlight2 == 1 && imt4.CRvarOut != 0 && imt4.GvarOut != 701 && imt4.CollName == 0)imt4.Gamjum(34);
	}
	public void Uturn(){imt4.GvarOut = 0;}
	public void DoubleCk(){
		if(imt4.i >= 2){
			// Example: lanes entered 1, 2, 3 leave doubleCRck3 = 1 and doubleCRck1 = 3, so k = -2
			// and code 35 is applied.
			k = Mathf.Abs(imt4.doubleCRck3) - Mathf.Abs(imt4.doubleCRck1);
			if(Mathf.Abs(k) == 2){imt4.Gamjum(35);imt4.i = 0;}
		}
	}
	
	public void OnTriggerStay(Collider other){
		// When imt4.i stays at 1 for four seconds of stay time, it and the timer reset, so
		// DoubleCk later sees it below 2.
		if(imt4.i == 1){
			mytimer62 -= Time.deltaTime;
			if(mytimer62 <= 0){
				imt4.i = 0;
				mytimer62 = 4;
			}
		}
	}
	public void OnTriggerExit(Collider other){
		imt4.CRvarOut = CharoColl;
		// Pending CharoC rechecks on this component are dropped once the car leaves this lane.
		CancelInvoke("CharoC");
		imt4.i ++;
	}

}
