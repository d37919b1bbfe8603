/*
 * Every frame, turns this object to point from the target toward itself, with that direction
 * shifted by the position offset.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour {

    public Transform target;

    public Vector3 position;

    void Update () {
        var direction = transform.localPosition - target.localPosition;
        var rotation = Quaternion.LookRotation(direction + position);
        transform.localRotation = rotation;

    }
}
