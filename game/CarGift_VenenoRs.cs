/*
 * When any collider enters the trigger, stores 13 under CarGift7 and loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_VenenoRs : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift7", 13);
        SceneManager.LoadScene("New_first_Scene");
    }
}
