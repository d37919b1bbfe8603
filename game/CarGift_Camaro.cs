/*
 * When any collider enters the trigger, stores 15 under CarGift9 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_Camaro : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift9", 15);
        SceneManager.LoadScene("New_first_Scene");
    }
}
