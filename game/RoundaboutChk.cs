/*
 * Temporarily relocates two sets of objects, five Y groups and eight X groups, while anything is
 * inside this trigger. Each group has S, M and D objects. On entry, M stores S's position and S
 * jumps to D's position. On exit, S goes back to the position stored in M. D positions are only
 * read, and no tag filter is applied, so any collider entering or leaving fires the swap.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using Boo.Lang;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class RoundaboutChk : MonoBehaviour
{
    public GameObject Ypath01S;
    public GameObject Ypath02S;
    public GameObject Ypath03S;
    public GameObject Ypath04S;
    public GameObject Ypath05S;
    public GameObject Ypath01M;
    public GameObject Ypath02M;
    public GameObject Ypath03M;
    public GameObject Ypath04M;
    public GameObject Ypath05M;
    public GameObject Ypath01D;
    public GameObject Ypath02D;
    public GameObject Ypath03D;
    public GameObject Ypath04D;
    public GameObject Ypath05D;
    public GameObject Xpath01S;
    public GameObject Xpath02S;
    public GameObject Xpath03S;
    public GameObject Xpath04S;
    public GameObject Xpath05S;
    public GameObject Xpath06S;
    public GameObject Xpath07S;
    public GameObject Xpath08S;
    public GameObject Xpath01M;
    public GameObject Xpath02M;
    public GameObject Xpath03M;
    public GameObject Xpath04M;
    public GameObject Xpath05M;
    public GameObject Xpath06M;
    public GameObject Xpath07M;
    public GameObject Xpath08M;
    public GameObject Xpath01D;
    public GameObject Xpath02D;
    public GameObject Xpath03D;
    public GameObject Xpath04D;
    public GameObject Xpath05D;
    public GameObject Xpath06D;
    public GameObject Xpath07D;
    public GameObject Xpath08D;

    public virtual void OnTriggerEnter(Collider other)
    {
        // Saving into M must happen before S is overwritten below, or M would hold D's position
        // and the exit would leave S where it is. Example: S at (0,0,0) and D at (5,0,0) give M
        // (0,0,0) and S (5,0,0), and the exit then puts S back at (0,0,0).
        Ypath01M.transform.position = Ypath01S.transform.position;
        Ypath02M.transform.position = Ypath02S.transform.position;
        Ypath03M.transform.position = Ypath03S.transform.position;
        Ypath04M.transform.position = Ypath04S.transform.position;
        Ypath05M.transform.position = Ypath05S.transform.position;
        // A second entry before any exit copies the already moved S positions into M, so the later
        // exit returns S to D's position rather than to its starting point.
        Ypath01S.transform.position = Ypath01D.transform.position;
        Ypath02S.transform.position = Ypath02D.transform.position;
        Ypath03S.transform.position = Ypath03D.transform.position;
        Ypath04S.transform.position = Ypath04D.transform.position;
        Ypath05S.transform.position = Ypath05D.transform.position;
        // The X set repeats the same save-then-move order for its eight groups.
        Xpath01M.transform.position = Xpath01S.transform.position;
        Xpath02M.transform.position = Xpath02S.transform.position;
        Xpath03M.transform.position = Xpath03S.transform.position;
        Xpath04M.transform.position = Xpath04S.transform.position;
        Xpath05M.transform.position = Xpath05S.transform.position;
        Xpath06M.transform.position = Xpath06S.transform.position;
        Xpath07M.transform.position = Xpath07S.transform.position;
        Xpath08M.transform.position = Xpath08S.transform.position;
        Xpath01S.transform.position = Xpath01D.transform.position;
        Xpath02S.transform.position = Xpath02D.transform.position;
        Xpath03S.transform.position = Xpath03D.transform.position;
        Xpath04S.transform.position = Xpath04D.transform.position;
        Xpath05S.transform.position = Xpath05D.transform.position;
        Xpath06S.transform.position = Xpath06D.transform.position;
        Xpath07S.transform.position = Xpath07D.transform.position;
        Xpath08S.transform.position = Xpath08D.transform.position;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // Only the S objects move back; M keeps the saved position until the next entry overwrites
        // it.
        Ypath01S.transform.position = Ypath01M.transform.position;
        Ypath02S.transform.position = Ypath02M.transform.position;
        Ypath03S.transform.position = Ypath03M.transform.position;
        Ypath04S.transform.position = Ypath04M.transform.position;
        Ypath05S.transform.position = Ypath05M.transform.position;
        Xpath01S.transform.position = Xpath01M.transform.position;
        Xpath02S.transform.position = Xpath02M.transform.position;
        Xpath03S.transform.position = Xpath03M.transform.position;
        Xpath04S.transform.position = Xpath04M.transform.position;
        Xpath05S.transform.position = Xpath05M.transform.position;
        Xpath06S.transform.position = Xpath06M.transform.position;
        Xpath07S.transform.position = Xpath07M.transform.position;
        Xpath08S.transform.position = Xpath08M.transform.position;
    }

    public virtual void Main()
    {
    }
}
