/*
 * Toggles the Veneno left door: the first accepted press plays the down animation and shows the on
 * icon, and the next plays the up animation and shows the off icon. The icon goes to one of two
 * Images depending on whether DoorobjectPerson is active. DoorTimeChk blocks presses for two
 * seconds after each accepted one.
 */
using UnityEngine;
using UnityEngine.UI;

public class VenenoDoorL : MonoBehaviour
{
    public Animator anim;
    public int DoorChk;
    public Image Doorobject;
    public Image Doorobject2;
    public Sprite Dooroff;
    public Sprite Dooron;
    public GameObject DoorobjectPerson;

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
            
            // An inactive DoorobjectPerson routes the icon to Doorobject; otherwise it goes to
            // Doorobject2.
            if(DoorobjectPerson.activeInHierarchy == false)
            {
                Doorobject.sprite = Dooron;
            }
            
            else
            {
                Doorobject2.sprite = Dooron;
            }
            
            Invoke("DoorTime", 2f);
            anim.Play("Veneno_DoorDownL");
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
            
            anim.Play("Veneno_DoorUpL");
        }
    }
    
    void DoorTime()
    {
        DoorTimeChk = 1;
    }
}
