/*
 * Each call to NitroChk toggles nitro on the referenced car controller. It swaps the key image
 * sprite and switches torque and top speed between 1100/1200 and 500/600.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class NitroChkCamaro : MonoBehaviour
{
    public CarControleScriptAndroid imt;
    /// <summary>
    /// 0 means off; any other value counts as on, so the next call turns nitro off.
    /// </summary>
    public int Nchk;
    public Sprite keyoff;
    public Sprite keyon;
    public Image keyobject;

    public virtual void NitroChk()
    {
        if (Nchk == 0)
        {
            Nchk = 1;
            keyobject.sprite = keyon;
            imt.NitroChk = 1;
            imt.maxTorque = 1100;
            imt.topSpeed = 1200;
        }
        else
        {
            Nchk = 0;
            keyobject.sprite = keyoff;
            imt.NitroChk = 0;
            imt.maxTorque = 500;
            imt.topSpeed = 600;
        }
    }
}
