/*
 * Each Door call toggles a spoiler between its up and down animations and swaps the button sprite
 * to match. Calls are ignored for 2 seconds after each toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class BugattiSpoiler : MonoBehaviour
{


    public Animator anim;
    public int DoorTimeChk = 1;
    public int DoorChk;
    public Sprite Dooroff;
    public Sprite Dooron;
    public Image Doorobject;
    public void OnEnable()
    {

    }
    public void Door()
    {

        // DoorTimeChk stays 0 until DoorTime runs, so calls during the lockout do nothing.
        if (DoorChk == 0 && DoorTimeChk == 1)
        {
            DoorChk = 1;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2);
            Doorobject.sprite = Dooron;
            anim.Play("Bugatti_spoiler_up");
        }
        else if (DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2);
            Doorobject.sprite = Dooroff;
            anim.Play("Bugatti_spoiler_down");
        }




    }

    private void DoorTime()
    {
        DoorTimeChk = 1;
    }
}
