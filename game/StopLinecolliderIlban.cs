/*
 * Checks a trigger zone against the value imtS.vPos, records valid passes in the shared
 * imt4.GvarIn and imt4.GvarOut fields, and reports violations through imt4.Gamjum. Unlike the walk
 * variants, entry first checks zones 14/34 and 23/43 against imt3.Rightturn before the usual group
 * tests. Exit zones, selected by OutColl, accept only the GvarIn values left by specific entry
 * zones, so the order in which the zones are crossed decides the result. Leaving an entry zone
 * repeats the signal test only while imt3.breakon is 0 and imt3.slider.value equals 3.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class StopLinecolliderIlban : MonoBehaviour
{
    /// <summary>
    /// InColl selects the entry group checked on entry and exit. Values 1 to 4 are reserved for the
    /// final block in OnTriggerEnter.
    /// </summary>
    public int InColl;

    /// <summary>
    /// OutColl selects the exit rule. Each listed value accepts one or two specific GvarIn values,
    /// and a value with no rule does nothing.
    /// </summary>
    public int OutColl;

    /// <summary>
    /// StopLineY and StopLineX are refilled from the same imtS.vPos value on every trigger call, so
    /// the X and Y tests read one number.
    /// </summary>
    public float StopLineY;

    public float StopLineX;

    /// <summary>
    /// imt4, imt3 and imtS are dereferenced on every call without checks and must be assigned in
    /// the scene.
    /// </summary>
    public SceneJuhang imt4;

    public GearSwich imt3;

    public SignLightAniILBAN imtS;

    /// <summary>
    /// Exit example: InColl 21 with vPos 0.21, breakon 0 and slider.value 3 calls Gamjum(47). The
    /// same vPos with breakon 1 calls nothing.
    /// </summary>
    public virtual void OnTriggerExit(Collider other)
    {
        StopLineY = imtS.vPos;
        StopLineX = imtS.vPos;
        if (InColl == 11 || InColl == 31)
            if (StopLineY != 0.415f && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
        if (InColl == 12 || InColl == 32)
            if (StopLineY != 0.21f && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
        if (InColl == 13 || InColl == 33)
            if (StopLineY != 0.21f && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
        // For 14/34 and 23/43, only vPos exactly 0 counts as a mismatch on exit.
        if (InColl == 14 || InColl == 34)
            if (StopLineX == 0 && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
        if (InColl == 21 || InColl == 41)
            if (StopLineY != 0.345f && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
        if (InColl == 22 || InColl == 42)
            if (StopLineY != 0.345f && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
        if (InColl == 23 || InColl == 43)
            if (StopLineX == 0 && imt3.breakon == 0 && imt3.slider.value == 3)
                imt4.Gamjum(47);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Resetting CRvarOut comes first, so every entry clears it whatever the checks below
        // decide.
        imt4.CRvarOut = 0;
        StopLineY = imtS.vPos;
        StopLineX = imtS.vPos;
        // These Rightturn checks run before GvarIn is written. For example, InColl 34 with vPos
        // 0.79 and Rightturn 0 calls Gamjum(47), and the later tests still run for the same entry.
        if (InColl == 14 || InColl == 34)
            if (StopLineY == 0.415f || StopLineY == 0.01f || StopLineY == 0.79f)
                if (imt3.Rightturn == 0)
                    imt4.Gamjum(47);
        // For 23/43, only vPos exactly 0.78 with Rightturn 0 triggers Gamjum(47) here. Because
        // 0.78 is neither 0.5 nor 0, the group tests further down then do nothing.
        if (InColl == 23 || InColl == 43)
            if (StopLineY == 0.78f && imt3.Rightturn == 0)
                imt4.Gamjum(47);
        // Equality uses the exact float, so a vPos of 0.4150001 fails and calls Gamjum(1).
        if (InColl == 11 || InColl == 31)
            if (StopLineY == 0.415f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 11 || InColl == 31)
            if (StopLineY != 0.415f)
                imt4.Gamjum(1);
        if (InColl == 12 || InColl == 32)
            if (StopLineY == 0.21f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 12 || InColl == 32)
            if (StopLineY != 0.21f)
                imt4.Gamjum(1);
        if (InColl == 13 || InColl == 33)
            if (StopLineY == 0.21f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 13 || InColl == 33)
            if (StopLineY != 0.21f)
                imt4.Gamjum(1);
        // A vPos of 0.5 records the zone in GvarIn, 0 calls Gamjum(1), and any other value leaves
        // both untouched.
        if (InColl == 14 || InColl == 34)
            if (StopLineX == 0.5f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 14 || InColl == 34)
            if (StopLineX == 0)
                imt4.Gamjum(1);
        if (InColl == 21 || InColl == 41)
            if (StopLineY == 0.345f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 21 || InColl == 41)
            if (StopLineY != 0.345f)
                imt4.Gamjum(1);
        if (InColl == 22 || InColl == 42)
            if (StopLineY == 0.345f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 22 || InColl == 42)
            if (StopLineY != 0.345f)
                imt4.Gamjum(1);
        if (InColl == 23 || InColl == 43)
            if (StopLineX == 0.5f)
            {
                imt4.GvarIn = InColl;
            }

        if (InColl == 23 || InColl == 43)
            if (StopLineX == 0)
                imt4.Gamjum(1);
        // OutColl 11 accepts a GvarIn of 32 or 41. If GvarIn still holds a number from an older
        // entry zone, the rule falls through to Gamjum(5).
        if (OutColl == 11)
            if (imt4.GvarIn == 32 || imt4.GvarIn == 41)
            {
                imt4.GvarOut = OutColl;
            }
            else
            {
                imt4.Gamjum(5);
            }

        // One-partner exit rules: 12 needs 33, 13 needs 23, 22 needs 42, 23 needs 34, 32 needs 13,
        // 33 needs 43, 42 needs 22 and 43 needs 14.
        if (OutColl == 12 && imt4.GvarIn == 33)
            imt4.GvarOut = OutColl;
        else if (OutColl == 12) imt4.Gamjum(5);
        if (OutColl == 13 && imt4.GvarIn == 23)
        {
            imt4.GvarOut = OutColl;
        }
        else if (OutColl == 13)
        {
            imt4.Gamjum(5);
        }

        if (OutColl == 21)
            if (imt4.GvarIn == 11 || imt4.GvarIn == 41)
            {
                imt4.GvarOut = OutColl;
            }
            else
            {
                imt4.Gamjum(5);
            }

        if (OutColl == 22 && imt4.GvarIn == 42)
            imt4.GvarOut = OutColl;
        else if (OutColl == 22) imt4.Gamjum(5);
        if (OutColl == 23 && imt4.GvarIn == 34)
        {
            imt4.GvarOut = OutColl;
        }
        else if (OutColl == 23)
        {
            imt4.Gamjum(5);
        }

        // OutColl 31 accepts 12 or 21, and OutColl 41 accepts 21 or 31. So GvarIn 21 satisfies
        // both of these exits.
        if (OutColl == 31)
            if (imt4.GvarIn == 12 || imt4.GvarIn == 21)
            {
                imt4.GvarOut = OutColl;
            }
            else
            {
                imt4.Gamjum(5);
            }

        if (OutColl == 32 && imt4.GvarIn == 13)
            imt4.GvarOut = OutColl;
        else if (OutColl == 32) imt4.Gamjum(5);
        if (OutColl == 33 && imt4.GvarIn == 43)
        {
            imt4.GvarOut = OutColl;
        }
        else if (OutColl == 33)
        {
            imt4.Gamjum(5);
        }

        if (OutColl == 41)
            if (imt4.GvarIn == 21 || imt4.GvarIn == 31)
            {
                imt4.GvarOut = OutColl;
            }
            else
            {
                imt4.Gamjum(5);
            }

        if (OutColl == 42 && imt4.GvarIn == 22)
            imt4.GvarOut = OutColl;
        else if (OutColl == 42) imt4.Gamjum(5);
        if (OutColl == 43 && imt4.GvarIn == 14)
        {
            imt4.GvarOut = OutColl;
        }
        else if (OutColl == 43)
        {
            imt4.Gamjum(5);
        }

        // Zones 1 to 4 stay silent at vPos 0.5, call Gamjum(12) at vPos 0, and ignore any other
        // value.
        if ((InColl == 1 || InColl == 2 || InColl == 3 || InColl == 4) && StopLineX == 0.5f)
        {
        }
        else if (InColl == 1 || InColl == 2 || InColl == 3 || InColl == 4)
            if (StopLineX == 0)
                imt4.Gamjum(12);
        // For example, InColl 3 after GvarIn 21 with arrowlight1 0 and arrowLChk 0 schedules
        // WayLightChk 0.3 seconds later.
        if ((InColl == 2 && imt4.GvarIn == 11 || (InColl == 3 && imt4.GvarIn == 21 || (InColl == 4 && imt4.GvarIn == 31 || InColl == 1 && imt4.GvarIn == 41))) && (imt3.arrowlight1 == 0 && imt3.arrowLChk != 1))
            Invoke("WayLightChk", 0.3f);
        // The right-hand check pairs 2 with 34, 3 with 43, 4 with 14 and 1 with 23, and it depends
        // on arrowlight2 and arrowRChk.
        if ((InColl == 2 && imt4.GvarIn == 34 || (InColl == 3 && imt4.GvarIn == 43 || (InColl == 4 && imt4.GvarIn == 14 || InColl == 1 && imt4.GvarIn == 23))) && (imt3.arrowlight2 == 0 && imt3.arrowRChk != 1))
            Invoke("WayLightChk", 0.3f);
    }

    /// <summary>
    /// WayLightChk is called by name through Invoke after the delay. It reads no state and always
    /// calls Gamjum(29).
    /// </summary>
    public virtual void WayLightChk()
    {
        imt4.Gamjum(29);
    }

    /// <summary>
    /// WayLightChk2 calls allowlightSW when only arrowlight1 is 1, and allowlightSW2 when only
    /// arrowlight2 is 1.
    /// </summary>
    public virtual void WayLightChk2()
    {
        if (imt3.arrowlight1 == 1 && imt3.arrowlight2 == 0)
            imt3.allowlightSW();
        if (imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0)
            imt3.allowlightSW2();
    }

    public virtual void Main()
    {
    }
}
