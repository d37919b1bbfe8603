/*
 * Declares TrainAccident's one inspector field, the main car's rigidbody.
 */
using UnityEngine;

public partial class TrainAccident : MonoBehaviour
{
	public Rigidbody MainCar;
}
