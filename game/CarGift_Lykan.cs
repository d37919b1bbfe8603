/*
 * When any collider enters the trigger, stores 11 under CarGift5 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_Lykan : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift5", 11);
        SceneManager.LoadScene("New_first_Scene");
    }
}
