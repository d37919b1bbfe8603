/*
 * Toggles the left door open or closed on each button press. Each accepted press plays the
 * matching animation and sets a single lock icon, and presses are ignored for two seconds
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class FerrariDoorL : MonoBehaviour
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
            DoorTimeChk = 0;
            // DoorTime sets DoorTimeChk back to 1 after 2 s; until then neither branch matches.
            Invoke("DoorTime", 2f);
            Doorobject.sprite = Dooron;
            anim.Play("FerrariDoorOpen");
        }
        else if (DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2f);
            // Closing always sets the off icon on the same Image that opening set on.
            Doorobject.sprite = Dooroff;
            anim.Play("FerrariDoorClose");
        }
    }

    private void DoorTime()
    {
        DoorTimeChk = 1;
    }

}
