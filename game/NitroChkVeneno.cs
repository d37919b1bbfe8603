/*
 * Ties nitro to this component's enabled state. Enabling sets 850 torque and 1050 top speed, and
 * disabling sets 700 and 900.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NitroChkVeneno : MonoBehaviour
{
    public CarControleScriptAndroid imt;

    public virtual void OnEnable()
    {
        imt.NitroChk = 1;
        imt.maxTorque = 850;
        imt.topSpeed = 1050;
        imt.NitroChk = 1;
    }

    public virtual void OnDisable()
    {
        imt.NitroChk = 0;
        imt.maxTorque = 700;
        imt.topSpeed = 900;
        imt.NitroChk = 0;
    }
}
