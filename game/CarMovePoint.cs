/*
 * Moves whatever enters the trigger to the Position object's position and rotation, with no tag
 * check.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarMovePoint : MonoBehaviour
{
    public GameObject Position;

    public virtual void OnTriggerEnter(Collider other)
    {
        other.transform.position = Position.transform.position;
        other.transform.rotation = Position.transform.rotation;
    }
}
