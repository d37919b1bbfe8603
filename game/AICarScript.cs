/*
 * Steers an AI car's two front wheels toward a waypoint. Start collects the waypoints from the
 * children of pathGroup. Every frame, GetSteer turns the waypoint at currentPathObj into a steer
 * angle of up to maxSteer degrees either way.
 */
using System;
using UnityEngine;

[Serializable]
public class AICarScript : MonoBehaviour
{
    public Transform[] path;
    public Transform pathGroup;
    public float maxSteer;
    public WheelCollider wheelFL;
    public WheelCollider wheelFR;
    public int currentPathObj;
    public float dir;

    public AICarScript()
    {
        maxSteer = 15;
    }

    public virtual void Start()
    {
        GetPath();
    }

    public virtual void GetPath()
    {
        Transform[] pathObjects = pathGroup.GetComponentsInChildren<Transform>();
        // One slot for each of pathGroup's children, pathGroup itself left out.
        path = new Transform[pathObjects.Length - 1];
        int index = 0;
        foreach (Transform pathObject in pathObjects)
        {
            if (pathObject != pathGroup)
            {
                path[index] = pathObject;
                index++;
            }
        }
    }

    public virtual void Update()
    {
        GetSteer();
    }

    public virtual void GetSteer()
    {
        // The waypoint is taken at the car's own height, so mainly its sideways and forward offset
        // count.
        Vector3 relativeVector = transform.InverseTransformPoint(new Vector3(path[currentPathObj].position.x,
            transform.position.y, path[currentPathObj].position.z));
        // x over the vector's length runs from -1 to 1. A point 3 to the right and 4 ahead gives
        // 3/5, so 15 * 0.6 = 9 degrees.
        float newSteer = maxSteer * (relativeVector.x / relativeVector.magnitude);
        dir = relativeVector.x / relativeVector.magnitude;
        Debug.Log(dir);
        wheelFL.steerAngle = newSteer;
        wheelFR.steerAngle = newSteer;
    }
}
