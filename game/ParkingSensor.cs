/*
 * Drives parking-sensor feedback. When an untagged or AI-tagged collider enters, the three sensor
 * objects are hidden and a beep plays if the GearSwich slider is at 1. When such a collider
 * leaves, the beep stops and the sensor objects are shown again. While any collider stays, a
 * slider value other than 1 stops the beep, and disabling the component stops it as well.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class ParkingSensor : MonoBehaviour
{
	public AudioSource Beep;

	public GameObject Sensor3;

	public GameObject Sensor2;

	public GameObject Sensor1;

	public GearSwich imt2;

	public virtual void OnDisable()
	{
		this.Beep.Stop();
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if ((other.gameObject.tag == "Untagged" || other.gameObject.tag == "AI"))
		{
			this.Beep.Stop();
			if ((this.Sensor3 != null))
				this.Sensor3.SetActive(true);
			if ((this.Sensor2 != null))
				this.Sensor2.SetActive(true);
			if ((this.Sensor1 != null))
				this.Sensor1.SetActive(true);
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if ((this.imt2.slider.value != 1))
			this.Beep.Stop();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.gameObject.tag == "Untagged" || other.gameObject.tag == "AI"))
		{
			if ((this.Sensor3 != null))
				this.Sensor3.SetActive(false);
			if ((this.Sensor2 != null))
				this.Sensor2.SetActive(false);
			if ((this.Sensor1 != null))
				this.Sensor1.SetActive(false);
			if ((this.imt2.slider.value == 1))
				this.Beep.Play();
		}
	}

	public virtual void Main()
	{
	}
}
