/*
 * Turns nitro on or off on the referenced car controller, at 750 torque and 900 top speed while on
 * and 200/400 while off.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NitroChkLykan : MonoBehaviour
{
    public CarControleScriptAndroid imt;

    public virtual void NitroChkUp()
    {
        // Does nothing when no controller is assigned.
        if (imt != null)
        {
            imt.NitroChk = 1;
            imt.maxTorque = 750;
            imt.topSpeed = 900;
        }
    }

    public virtual void NitroChkDown()
    {
        if (imt != null)
        {
            imt.NitroChk = 0;
            imt.maxTorque = 200;
            imt.topSpeed = 400;
        }
    }
}
