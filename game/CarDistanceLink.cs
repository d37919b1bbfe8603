/*
 * Makes this object follow a marker child named CarDistanceObj_Car. Awake reads the saved car
 * number and scene, and half a second after Start CarBikeChk binds the marker on the player's
 * vehicle. trdPerson and CarChk can later rebind it to a character or back to the car, and from
 * then on every physics step copies the marker's position.
 */
using System;
using UnityEngine;

[Serializable]
public class CarDistanceLink : MonoBehaviour
{
    public Transform FindCar;
    public int SaveData;
    public int SceneChk;
    public int UpdateChk;
    public int PersonActive;

    public virtual void Awake()
    {
        SaveData = PlayerPrefs.GetInt("carnum");
        SceneChk = PlayerPrefs.GetInt("SceneCheck");
    }

    public virtual void Start()
    {
        // FixedUpdate does nothing until this delayed call sets UpdateChk to 1.
        Invoke("CarBikeChk", 0.5f);
    }

    public virtual void CarBikeChk()
    {
        // Car number 12 binds to the Motorbike1 object; every other number binds to Car.
        if (SaveData != 12)
        {
            FindCar = GameObject.Find("Car").transform.Find("CarDistanceObj_Car");
        }
        else
        {
            FindCar = GameObject.Find("Motorbike1").transform.Find("CarDistanceObj_Car");
        }
        UpdateChk = 1;
    }

    public virtual void trdPerson()
    {
        PersonActive = PlayerPrefs.GetInt("PersonActive");
        // Rebinds only outside scenes 1 and 2. PersonActive 0 picks char_shadow and 1 picks
        // char_shadow_Woman; any other value leaves FindCar unchanged.
        if (SceneChk != 1 && SceneChk != 2 && PersonActive == 0)
        {
            FindCar = GameObject.Find("3rdPerson+Fly/char_shadow").transform.Find("CarDistanceObj_Car");
        }
        else if (SceneChk != 1 && SceneChk != 2 && PersonActive == 1)
        {
            FindCar = GameObject.Find("3rdPerson+Fly/char_shadow_Woman").transform.Find("CarDistanceObj_Car");
        }
    }

    public virtual void CarChk()
    {
        FindCar = GameObject.Find("Car").transform.Find("CarDistanceObj_Car");
    }

    public virtual void FixedUpdate()
    {
        if (UpdateChk == 1)
        {
            // Copies position only; rotation is left as it is.
            transform.position = FindCar.transform.position;
        }
    }
}
