/*
 * Declares HorseEnter's inspector fields: a saved number and two scene objects.
 */
using UnityEngine;

public partial class HorseEnter : MonoBehaviour
{
	public int SaveData2;

	public GameObject Horse_Truck;

	public GameObject Horse_Island;
}
