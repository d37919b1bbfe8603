/*
 * When a collider tagged Wheel enters, it calls imt3.gamjumwin(21) and plays imt3.silkyuck after
 * 0.1 seconds.
 */
using UnityEngine;

[System.Serializable]
public class StonTuchiColl : MonoBehaviour
{
    public GearSwich imt3;

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Wheel")
            Invoke("seclate", 0.1f);
    }

    public void seclate()
    {
        imt3.gamjumwin(21);
        imt3.silkyuck.Play();
    }

    public void Main()
    {
    }
}
