/*
 * Keeps the screen awake and forces 1280x720 fullscreen in Awake; Main finds the scene's GearSwich
 * and sets its checkScene to 1.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using Boo.Lang;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class SceneGinung : MonoBehaviour
{
    public GearSwich imt3;
    public int GvarIn;
    public int GvarOut;

    public virtual void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(1280, 720, true);
    }

    public virtual void Main()
    {
        imt3 = (GearSwich) FindObjectOfType(typeof (GearSwich));
        imt3.checkScene = 1;
    }
}
