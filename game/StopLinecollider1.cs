/*
 * Scores entry to and dwell inside this trigger, using imt4.GvarIn and this collider's InColl id
 * to pick codes for imt4.Gamjum, and imt3.currentSpeed for the speed tests.
 */
using UnityEngine;

[System.Serializable]
public class StopLinecollider1 : MonoBehaviour
{
    public int InColl;
    public int OutColl;
    public SceneJuhang imt4;
    public CarControleScriptAndroid imt3;

    public void OnTriggerEnter(Collider other)
    {
        imt4.i = 0;
        if (InColl == 0 && imt4.GvarIn == 11 || InColl == 0 && imt4.GvarIn == 14 || InColl == 0 && imt4.GvarIn == 21 || InColl == 0 && imt4.GvarIn == 23 || InColl == 0 && imt4.GvarIn == 31 || InColl == 0 && imt4.GvarIn == 34 || InColl == 0 && imt4.GvarIn == 41 || InColl == 0 && imt4.GvarIn == 43)
            if (imt3.currentSpeed > 30.0)
                imt4.Gamjum(24);
        // Each line pairs one GvarIn with one InColl id; for example, GvarIn 11 meeting collider
        // 112 gives code 25.
        if (imt4.GvarIn == 11 && InColl == 112)
            imt4.Gamjum(25);
        if (imt4.GvarIn == 21 && InColl == 113)
            imt4.Gamjum(25);
        if (imt4.GvarIn == 31 && InColl == 114)
            imt4.Gamjum(25);
        if (imt4.GvarIn == 41 && InColl == 111)
            imt4.Gamjum(25);
        if (imt4.GvarIn == 14 && InColl == 211)
            imt4.Gamjum(26);
        if (imt4.GvarIn == 23 && InColl == 212)
            imt4.Gamjum(26);
        if (imt4.GvarIn == 34 && InColl == 213)
            imt4.Gamjum(26);
        if (imt4.GvarIn == 43 && InColl == 214)
            imt4.Gamjum(26);
    }

    public void OnTriggerStay(Collider other)
    {
        // Called on each physics step the contact lasts, so code 28 recurs while speed stays above
        // 70. Code 37 fires once per SafeZoneChk of 1, since that flag is cleared before the call.
        if (imt3.currentSpeed > 70.0)
            imt4.Gamjum(28);
        if (!(imt3.currentSpeed > 30.0) || imt4.SafeZoneChk != 1)
            return;
        imt4.SafeZoneChk = 0;
        imt4.Gamjum(37);
    }

    public void Main()
    {
    }
}
