/*
 * Mutes a beep and toggles sensor objects while tagged objects sit in this trigger. Entering hides
 * Sensor1–3 and plays Beep only when imt2's slider value is exactly 3. Exiting stops Beep and
 * shows the sensors again, and staying stops Beep whenever the slider is not 3.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using Boo.Lang;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class ParkingSensorFRont : MonoBehaviour
{
    public AudioSource Beep;
    public GameObject Sensor3;
    public GameObject Sensor2;
    public GameObject Sensor1;
    public GearSwich imt2;

    public virtual void OnDisable()
    {
        Beep.Stop();
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // Only objects tagged "Untagged" or "AI" count, so any other tag leaves the beep and
        // sensors untouched.
        if (other.gameObject.tag == "Untagged" || other.gameObject.tag == "AI")
        {
            Beep.Stop();
            // Each sensor is null-checked, so slots left unassigned are skipped.
            if (Sensor3 != null)
            {
                Sensor3.SetActive(true);
            }

            if (Sensor2 != null)
            {
                Sensor2.SetActive(true);
            }

            if (Sensor1 != null)
            {
                Sensor1.SetActive(true);
            }
        }
    }

    public virtual void OnTriggerStay(Collider other)
    {
        // This check runs for any collider, whatever its tag, so moving the slider off 3 silences
        // Beep while something is still inside.
        if (imt2.slider.value != 3)
        {
            Beep.Stop();
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Untagged" || other.gameObject.tag == "AI")
        {
            if (Sensor3 != null)
            {
                Sensor3.SetActive(false);
            }

            if (Sensor2 != null)
            {
                Sensor2.SetActive(false);
            }

            if (Sensor1 != null)
            {
                Sensor1.SetActive(false);
            }

            if (imt2.slider.value == 3)
            {
                Beep.Play();
            }
        }
    }

    public virtual void Main()
    {
    }
}
