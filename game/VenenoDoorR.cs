/*
 * Toggles the Veneno right door between its down and up animations on alternate accepted presses.
 * Presses are ignored for two seconds after each one, until the invoked DoorTime sets DoorTimeChk
 * back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class VenenoDoorR : MonoBehaviour
{
    public Animator anim;
    public int DoorChk;
    public Image Doorobject;

    public int DoorTimeChk = 1;

    public void OnEnable()
    {
    }

    public void Door()
    {
        if (DoorChk == 0 && DoorTimeChk == 1)
        {
            DoorChk = 1;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2f);
            anim.Play("Veneno_DoorDownR");
        }
        
        else if(DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2f);
            anim.Play("Veneno_DoorUpR");
        }
    }
    
    void DoorTime()
    {
        DoorTimeChk = 1;
    }
}
