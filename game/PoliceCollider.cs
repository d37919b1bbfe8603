/*
 * When a collider tagged MainCar or FreeJuhang enters, launches the assigned MainCar rigidbody
 * with a large upward force and spin.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PoliceCollider : MonoBehaviour
{
    public Rigidbody MainCar;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
        {
            // The force is (200000, 1000000, 200000) and the torque is 1500000 per axis, both
            // applied to MainCar rather than to the entering collider.
            MainCar.AddForce(new Vector3(0.2f, 1, 0.2f) * 1000000);
            MainCar.AddTorque(new Vector3(1, 1, 1) * 1500000);
        }
    }

    public virtual void Main()
    {
    }
}
