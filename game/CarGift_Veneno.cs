/*
 * When any collider enters the trigger, stores 12 under CarGift6 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_Veneno : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift6", 12);
        SceneManager.LoadScene("New_first_Scene");
    }
}
