/*
 * Points a camera at the car on every physics step and moves it only when it drifts too far away.
 * On enable, it chooses distance and height from the saved car number and places the camera once.
 * Each placement puts the camera that distance from the car, on one of four sides in turn, then
 * lifts it to the car's y plus height.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarCameraLookat : MonoBehaviour
{
    public int numchg;
    public Transform car;
    public float distance;
    public float distanceLookat;
    public float height;
    public float rotationDamping;
    public float heightDamping;
    public float zoomRacio;
    public float DefaultFOV;
    private Vector3 rotationVector;
    public Rigidbody CarRigid;
    public Camera CarCame;
    private int SaveData;
    public int CameraSWv;
    public object wantedAngel;
    public object wantedHeight;
    public object myAngel;
    public object myHeight;

    public CarCameraLookat()
    {
        numchg = 1;
        distance = 4;
        distanceLookat = 4;
        height = 1.4f;
        rotationDamping = 2;
        heightDamping = 2;
        zoomRacio = 5;
        DefaultFOV = 60;
    }

    public virtual void OnEnable()
    {
        SaveData = PlayerPrefs.GetInt("carnum");
        // Car numbers 1, 2 and 6 get their own distance and height. Any other number, including an
        // unset key read as 0, uses 5.25 and 1.
        if (SaveData == 1)
        {
            distance = 6.2f;
            height = 1.9f;
        }
        else if (SaveData == 2)
        {
            distance = 14;
            height = 4;
        }
        else if (SaveData == 6)
        {
            distance = 5.8f;
            height = 1.3f;
        }
        else
        {
            distance = 5.25f;
            height = 1;
        }
        LookatChange();
    }

    public virtual void FixedUpdate()
    {
        transform.LookAt(car);
        // This is a squared distance, so the 2000 threshold is about 44.7 units. A camera 50 units
        // away gives 2500 and is placed again beside the car.
        distanceLookat = (car.position - transform.position).sqrMagnitude;
        if (!(distanceLookat < 2000))
        {
            LookatChange();
        }
    }

    public virtual void LookatChange()
    {
        float wantedAngle = rotationVector.y;
        float wantedY = car.position.y + height;
        float yAngle = transform.eulerAngles.y;
        // Eases the yaw toward wantedAngle by rotationDamping times the frame time rather than
        // snapping to it.
        yAngle = Mathf.LerpAngle(yAngle, wantedAngle, rotationDamping * Time.deltaTime);
        Quaternion rotation = Quaternion.Euler(0, yAngle, 0);
        transform.position = car.position;
        // numchg cycles 1, 2, 3, 4 and back to 1. Successive calls therefore put the camera
        // behind, left of, right of and ahead of the car along the eased yaw. With yaw 0, distance
        // 5.25 and the car at the origin, the first call gives (0, y, -5.25).
        if (numchg == 1)
        {
            numchg = 2;
            transform.position = transform.position - rotation * Vector3.forward * distance;
        }
        else if (numchg == 2)
        {
            numchg = 3;
            transform.position = transform.position - rotation * Vector3.right * distance;
        }
        else if (numchg == 3)
        {
            numchg = 4;
            transform.position = transform.position - rotation * Vector3.left * distance;
        }
        else if (numchg == 4)
        {
            numchg = 1;
            transform.position = transform.position - rotation * Vector3.back * distance;
        }
        // Height is set last, from the car's y plus height, replacing whatever y the offset
        // produced.
        Vector3 position = transform.position;
        position.y = wantedY;
        transform.position = position;
    }
}
