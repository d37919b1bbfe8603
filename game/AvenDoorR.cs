/*
 * Toggles the right door between open and closed on each button press, playing the matching
 * animation and ignoring presses for two seconds after each accepted one.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvenDoorR : MonoBehaviour
{
    //사운드 하고 문 여는 애니메이션이벤트
    public Animator anim;

    //버튼 쉬는시간 
    public int DoorTimeChk = 1;

    // 문이 열릴시 하나, 닫혇시 0
    public int DoorChk = 0;

    //문 잠기는것 표시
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
            // DoorTimeChk stays 0 for those 2 s, so neither branch matches until DoorTime resets
            // it.
            Invoke("DoorTime", 2f);
            anim.Play("AvendoorR_Down");
        }
        else if (DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;
            Invoke("DoorTime", 2f);
            // This branch runs only when the door is open and the cooldown has ended.
            anim.Play("AvendoorR_Up");
        }
    }

    private void DoorTime()
    {
        DoorTimeChk = 1;
    }

}
