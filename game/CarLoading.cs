/*
 * On Awake, creates a copy of the CarLoading resource prefab and places it at this object's
 * position and rotation.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarLoading : MonoBehaviour
{
    public GameObject CityOnOff;

    public virtual void Awake()
    {
        CityOnOff = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("CarLoading"));
        CityOnOff.transform.position = transform.position;
        CityOnOff.transform.rotation = transform.rotation;
    }
}
