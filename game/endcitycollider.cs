/*
 * Hides the UpC renderer while a collider tagged MainCar is inside this trigger and shows it again
 * when that collider leaves.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class endcitycollider : MonoBehaviour
{
    public int triggerent2;
    public Renderer UpC;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "MainCar")
        {
            UpC.enabled = false;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "MainCar")
        {
            UpC.enabled = true;
        }
    }
}
