/*
 * PauseStop freezes time-scaled game time by setting Time.timeScale to 0; the other methods are
 * empty.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class n : MonoBehaviour
{
    public n()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void PauseStop()
    {
        Time.timeScale = 0;
    }

    public virtual void Main()
    {
    }
}
