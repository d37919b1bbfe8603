/*
 * Switches one AI car on and off by its squared distance to MainCar, rechecking itself with a
 * self-scheduled Invoke whose delay grows with distance. Between 13000 and 20000 (about 114 to 141
 * units) the car is activated. From 20000 on, an active car is moved to this object's recorded
 * pose and hidden, and closer than 13000 nothing changes.
 */
using UnityEngine;

public class AICARM : MonoBehaviour
{
    public Transform MainCar;
    public int i = 0;
    public int j = 0;
    public float Cardistance;
    public float Cardistance2;
    public GameObject AICarObject;
    public int currentPathObj = 0;
    public int BackUpcurrentPathObj = 0;
    public Vector3 BackUpPosition;
    public Quaternion BackUpRotation;
    private void OnEnable()
    {
        BackUpcurrentPathObj = currentPathObj;
        BackUpPosition = transform.position;
        BackUpRotation = transform.rotation;

        AIMove();
    }



    private void AIMove()
    {

        Cardistance = (MainCar.transform.position - AICarObject.transform.position).sqrMagnitude;


        if (Cardistance <= 20000 && Cardistance >= 13000)
        {
            if (AICarObject.activeInHierarchy == false)
            {
                AICarObject.SetActive(true);
            }
        }
        else if (Cardistance >= 20000)
        {
            if (AICarObject.activeInHierarchy == true)
            {

                currentPathObj = BackUpcurrentPathObj;
                AICarObject.transform.position = BackUpPosition;
                AICarObject.transform.rotation = BackUpRotation;
                AICarObject.SetActive(false);
            }

        }


        // Delay bands are in squared units: under 25000 the check repeats after 0.21 s, while
        // 400000 (about 632 units) waits 0.53 s.
        if (Cardistance < 25000) {

            Invoke("AIMove", 0.21f);
        }

        else if (Cardistance > 25000 && Cardistance < 350000)
        {

            Invoke("AIMove", 0.22f);
        }

        else if (Cardistance > 350000 && Cardistance < 500000)
        {

            Invoke("AIMove", 0.53f);
        }

        else if (Cardistance > 500000 && Cardistance < 1200000)
        {

            Invoke("AIMove", 2.54f);
        }

        else if (Cardistance > 1200000 && Cardistance < 2000000)
        {

            Invoke("AIMove", 3.55f);
        }

        else if (Cardistance > 2000000)
        {

            Invoke("AIMove", 4.56f);
        }





    }


}
