/*
 * Checks that the car leaves a junction by the exit NaviVar calls for. Entry triggers (CollInN
 * nonzero) store CourseIn, or apply code 36 if one is already stored; exit triggers store
 * CourseOut, and once both are set the CourseIn and NaviVar pair selects the required exit, any
 * other exit applying code 36. Leaving a trigger clears both once an exit is recorded.
 */
using UnityEngine;

[System.Serializable]
public class CourseOutCk : MonoBehaviour {


	public SceneJuhang imt4;
	public int CollInN;
	public int CollOutN;
	
	public void OnTriggerEnter(Collider other){
		if(imt4.CourseIn != 0 && CollInN != 0)imt4.Gamjum(36);
		else if(CollInN != 0)imt4.CourseIn = CollInN;
		if(CollOutN != 0)imt4.CourseOut = CollOutN;
		if(imt4.CourseIn == 5 && imt4.CourseOut == 5 && imt4.NaviVar != 4)imt4.Gamjum(36);
		// Example: CourseIn 2 with NaviVar 1 requires CourseOut 3; NaviVar 4 applies code 36 for
		// every entry 1 to 4.
		if(imt4.CourseIn != 0 && imt4.CourseOut != 0){
			if(imt4.CourseIn == 1 && imt4.NaviVar == 1 && imt4.CourseOut != 2)imt4.Gamjum(36);
			if(imt4.CourseIn == 1 && imt4.NaviVar == 2 && imt4.CourseOut != 4)imt4.Gamjum(36);
			if(imt4.CourseIn == 1 && imt4.NaviVar == 3 && imt4.CourseOut != 3)imt4.Gamjum(36);
			if(imt4.CourseIn == 1 && imt4.NaviVar == 4)imt4.Gamjum(36);
			
			if(imt4.CourseIn == 2 && imt4.NaviVar == 1 && imt4.CourseOut != 3)imt4.Gamjum(36);
			if(imt4.CourseIn == 2 && imt4.NaviVar == 2 && imt4.CourseOut != 1)imt4.Gamjum(36);
			if(imt4.CourseIn == 2 && imt4.NaviVar == 3 && imt4.CourseOut != 4)imt4.Gamjum(36);
			if(imt4.CourseIn == 2 && imt4.NaviVar == 4)imt4.Gamjum(36);

			if(imt4.CourseIn == 3 && imt4.NaviVar == 1 && imt4.CourseOut != 4)imt4.Gamjum(36);
			if(imt4.CourseIn == 3 && imt4.NaviVar == 2 && imt4.CourseOut != 2)imt4.Gamjum(36);
			if(imt4.CourseIn == 3 && imt4.NaviVar == 3 && imt4.CourseOut != 1)imt4.Gamjum(36);
			if(imt4.CourseIn == 3 && imt4.NaviVar == 4)imt4.Gamjum(36);

			if(imt4.CourseIn == 4 && imt4.NaviVar == 1 && imt4.CourseOut != 1)imt4.Gamjum(36);
			if(imt4.CourseIn == 4 && imt4.NaviVar == 2 && imt4.CourseOut != 3)imt4.Gamjum(36);
			if(imt4.CourseIn == 4 && imt4.NaviVar == 3 && imt4.CourseOut != 2)imt4.Gamjum(36);
			if(imt4.CourseIn == 4 && imt4.NaviVar == 4)imt4.Gamjum(36);
		}
	}
	public void OnTriggerExit(Collider other){
		// Clearing only after an exit keeps CourseIn stored while the car leaves the entry trigger
		// itself.
		if(imt4.CourseOut != 0){
			imt4.CourseOut = 0;
			imt4.CourseIn = 0;
		}
	}

}
