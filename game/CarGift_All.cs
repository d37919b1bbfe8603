/*
 * When any collider enters the trigger, sets all six listed gift keys, each to its own number,
 * then loads New_first_Scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class CarGift_All : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        PlayerPrefs.SetInt("CarGift2", 8);
        PlayerPrefs.SetInt("CarGift3", 9);
        PlayerPrefs.SetInt("CarGift4", 10);
        PlayerPrefs.SetInt("CarGift5", 11);
        PlayerPrefs.SetInt("CarGift6", 12);
        PlayerPrefs.SetInt("CarGift8", 14);
        SceneManager.LoadScene("New_first_Scene");
    }
}
