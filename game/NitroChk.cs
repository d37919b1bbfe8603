/*
 * Sets the referenced car controller's nitro flag with raised torque and top speed; NitroChkDown
 * clears the flag and restores the lower limits.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NitroChk : MonoBehaviour
{
    public CarControleScriptAndroid imt;

    public virtual void NitroChkUp()
    {
        imt.NitroChk = 1;
        imt.maxTorque = 800;
        imt.topSpeed = 1000;
    }

    public virtual void NitroChkDown()
    {
        imt.NitroChk = 0;
        imt.maxTorque = 200;
        imt.topSpeed = 400;
    }
}
