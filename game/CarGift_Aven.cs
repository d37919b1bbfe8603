/*
 * When any collider enters the trigger, stores 10 under CarGift4 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_Aven : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift4", 10);
        SceneManager.LoadScene("New_first_Scene");
    }
}
