/*
 * Toggles the left door between open and closed on each button press. Each accepted press plays
 * the matching animation and swaps one lock icon, and further presses are ignored for two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class LaFerrariDoorL : MonoBehaviour
{
    //사운드 하고 문 여는 애니메이션이벤트
    public Animator anim;

    //버튼 쉬는시간 
    public int DoorTimeChk = 1;

    // 문이 열릴시 하나, 닫혇시 0
    public int DoorChk = 0;

    //문 잠기는것 표시
    public Sprite Dooroff;
    public Sprite Dooron;
    public Image Doorobject;

    public GameObject DoorobjectPerson;
    public Image Doorobject2;
    

    public void OnEnable()
    {
    }

    //문버튼을 누를시 스크립트 실행
    public void Door()
    {
        //DoorChk = 0이면 문 닫힘
        //DoorChk = 1이면 문 열림
        if (DoorChk == 0 && DoorTimeChk == 1)
        {
            DoorChk = 1;
            // While DoorTimeChk is 0, both branches are blocked until DoorTime restores it.
            DoorTimeChk = 0;

            // Only one icon changes: Doorobject while DoorobjectPerson is inactive in the
            // hierarchy, otherwise Doorobject2.
            if(!DoorobjectPerson.activeInHierarchy)
            {
                Doorobject.sprite = Dooron;
            }
            else
            {
                Doorobject2.sprite = Dooron;
            }

            Invoke("DoorTime", 2f);
            anim.Play("LaFerrariDoorOpen");
        }
        else if (DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            // DoorTime runs 2 s later and sets DoorTimeChk back to 1.
            Invoke("DoorTime", 2f);

            if(!DoorobjectPerson.activeInHierarchy)
            {
                Doorobject.sprite = Dooroff;
            }
            else
            {
                Doorobject2.sprite = Dooroff;
            }
            anim.Play("LaFerrariDoorClose");
        }
    }

    private void DoorTime()
    {
        // Lets the next press through.
        DoorTimeChk = 1;
    }

}
