/*
 * When a MainCar or FreeJuhang-tagged collider enters, moves each configured car group to its
 * paired target transform and places the first assigned junction model at CrossOpenOn. A group is
 * moved only when its _To target is assigned.
 */
using UnityEngine;

[System.Serializable]
public class CrossOnOff : MonoBehaviour {


	public GameObject CarPack_X_From;
	public GameObject CarPack_X_To;
	public GameObject CarPack_Y_From;
	public GameObject CarPack_Y_To;
	public GameObject CarPack_R1_From;
	public GameObject CarPack_R1_To;
	public GameObject CarPack_R2_From;
	public GameObject CarPack_R2_To;
	
	public GameObject CrossMain_4Way;
	public GameObject CrossMain_3_2Way;
	public GameObject CrossMain_4_2Way;
	public GameObject CrossMain_4Way_OFF;
	public GameObject CrossMain_3_2Way_OFF;
	public GameObject CrossMain_4_2Way_OFF;
	public GameObject CrossOpenOn;
	public GameObject CrossOpenOff1;

	
	
	public void OnTriggerEnter(Collider other){
		if (other.CompareTag("FreeJuhang") || other.CompareTag("MainCar"))
		{
			// Toggling the object off and on around the move makes OnDisable and OnEnable run on
			// its components; the From object must be assigned whenever To is.
			if(CarPack_X_To != null){
				CarPack_X_From.SetActive(false);
				CarPack_X_From.transform.position = CarPack_X_To.transform.position;
				CarPack_X_From.transform.rotation = CarPack_X_To.transform.rotation;
				CarPack_X_From.SetActive(true);
			}
			if(CarPack_Y_To != null){
				CarPack_Y_From.SetActive(false);
				CarPack_Y_From.transform.position = CarPack_Y_To.transform.position;
				CarPack_Y_From.transform.rotation = CarPack_Y_To.transform.rotation;
				CarPack_Y_From.SetActive(true);
			}
			// R1 and R2 groups copy only position and keep their own rotation.
			if(CarPack_R1_To != null){
				CarPack_R1_From.SetActive(false);
				CarPack_R1_From.transform.position = CarPack_R1_To.transform.position;
				CarPack_R1_From.SetActive(true);
			}
			if(CarPack_R2_To != null){
				CarPack_R2_From.SetActive(false);
				CarPack_R2_From.transform.position = CarPack_R2_To.transform.position;
				CarPack_R2_From.SetActive(true);
			}
			// Only the first non-null junction model is moved; the _OFF fields and CrossOpenOff1
			// are not used here.
			if(CrossMain_4Way != null){
				CrossMain_4Way.transform.position = CrossOpenOn.transform.position;
				CrossMain_4Way.transform.rotation = CrossOpenOn.transform.rotation;
			}
			else if(CrossMain_3_2Way != null){
				CrossMain_3_2Way.transform.position = CrossOpenOn.transform.position;
				CrossMain_3_2Way.transform.rotation = CrossOpenOn.transform.rotation;
			}
			else if(CrossMain_4_2Way != null){
				CrossMain_4_2Way.transform.position = CrossOpenOn.transform.position;
				CrossMain_4_2Way.transform.rotation = CrossOpenOn.transform.rotation;
			}
		}
	}

}
