/*
 * When any collider enters the trigger, stores 8 under CarGift2 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift2", 8);
        SceneManager.LoadScene("New_first_Scene");
    }
}
