using System;
using UnityEngine;

[Serializable]
public class BeachChk : MonoBehaviour
{
    public GameObject BeachSet;
    public GameObject Sea;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
        {
            BeachSet.SetActive(true);
            Sea.SetActive(false);
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("MainCar") || other.CompareTag("FreeJuhang"))
        {
            BeachSet.SetActive(false);
            Sea.SetActive(true);
        }
    }
}
