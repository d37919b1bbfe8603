/*
 * When any collider enters the trigger, stores 9 under CarGift3 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_Bike : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift3", 9);
        SceneManager.LoadScene("New_first_Scene");
    }
}
