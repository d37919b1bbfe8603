/*
 * Each physics step, places this object on the car, lying flat (90 degrees about x) and turned to
 * the car's heading.
 */
using System;
using UnityEngine;

[Serializable]
public class CarShadow : MonoBehaviour
{
    public Transform car;
    private Vector3 rotationVector;
    public float heightS;

    public virtual void FixedUpdate()
    {
        float yViewShadow = car.eulerAngles.y;
        transform.position = car.position;
        transform.localRotation = Quaternion.Euler(90, yViewShadow, 0);
        // The height is then pinned to heightS, so the shadow stays on one plane whatever the
        // car's y is.
        Vector3 position = transform.position;
        position.y = heightS;
        transform.position = position;
    }
}
