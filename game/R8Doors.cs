/*
 * Two door controllers for the R8: each toggles a door between two animations on a button call.
 * DoorChk records which animation was played last, and DoorTimeChk locks out further presses for
 * two seconds. The left door also swaps a button icon between the on and off sprites. It picks
 * which of its two Image targets gets the icon from whether DoorobjectPerson is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class R8DoorL : MonoBehaviour
{
    public Animator anim;
    public int DoorChk;
    public Image Doorobject;
    public Image Doorobject2;
    public Sprite Dooroff;
    public Sprite Dooron;
    public GameObject DoorobjectPerson;

    /// <summary>
    /// 1 means presses are accepted. Door sets it to 0, and the DoorTime call scheduled two seconds
    /// later sets it back to 1. A press during that window matches neither branch and does nothing.
    /// </summary>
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
            
            if(DoorobjectPerson.activeInHierarchy == false)
            {
                Doorobject.sprite = Dooron;
            }
            
            else
            {
                Doorobject2.sprite = Dooron;
            }
            
            Invoke("DoorTime", 2f);
            anim.Play("R8DoorLOpen");
        }
        
        else if(DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2f);
            
            if (DoorobjectPerson.activeInHierarchy == false)
            {
                Doorobject.sprite = Dooroff;
            }
            
            else
            {
                Doorobject2.sprite = Dooroff;
            }
            
            anim.Play("R8DoorLClose");
        }
    }
    
    void DoorTime()
    {
        DoorTimeChk = 1;
    }
}

public class R8DoorR : MonoBehaviour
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
            anim.Play("R8DoorROpen");
        }
        
        else if(DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2f);

            anim.Play("R8DoorRClose");
        }
    }
    
    void DoorTime()
    {
        DoorTimeChk = 1;
    }
}
