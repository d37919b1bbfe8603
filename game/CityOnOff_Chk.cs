/*
 * On Awake, creates one copy of the CityOnOff resource prefab in the scene.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class CityOnOff_Chk : MonoBehaviour
{
    public GameObject CityOnOff;

    public virtual void Awake()
    {
        CityOnOff = (GameObject) Object.Instantiate(Resources.Load("CityOnOff"));
    }
}
