/*
 * Shows the truck body only while the player's car is within 110 units, checking five times a
 * second. The i and j flags latch the current state, so SetActive runs only when the car crosses
 * that boundary.
 */
using UnityEngine;

public class StopTruckOnOff : MonoBehaviour
{
    public Transform MainCar;
    public GameObject AICarBody;
    public float Cardistance;
    public int i = 0, j = 0;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("AIMove", .1f, .2f);
    }
    
    void AIMove()
    {
        Cardistance = Vector3.Distance(transform.position, MainCar.transform.position);

        if(Cardistance <= 110.0f && i == 0)
        {
            i = 1;
            j = 0;
            AICarBody.SetActive(true);
        }
        else if (Cardistance >= 110.0f && j == 0)
        {
            i = 0;
            j = 1;
            AICarBody.SetActive(false);
        }
    }
}
