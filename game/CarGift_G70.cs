/*
 * When any collider enters the trigger, stores 14 under CarGift8 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_G70 : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift8", 14);
        SceneManager.LoadScene("New_first_Scene");
    }
}
