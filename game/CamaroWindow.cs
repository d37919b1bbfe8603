/*
 * Raises or lowers the windows with three animators, played forward to open and at speed -1 to
 * close. It swaps two lock icons and blocks presses for 2 s. Both the button and CamaroOpenCar
 * call OpenCar, and CamaroOpenCar reads DoorChk to decide whether to call it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CamaroWindow : MonoBehaviour
{

    //사운드 하고 문 여는 애니메이션이벤트
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;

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
    public void OpenCar()
    {
        //DoorChk = 0이면 문 닫힘
        //DoorChk = 1이면 문 열림
        if (DoorChk == 0 && DoorTimeChk == 1)
        {
            DoorChk = 1;
            DoorTimeChk = 0;

            // All three animators are given the same speed, so they move in one direction
            // together.
            anim1.SetFloat("speed", 1f);
            anim2.SetFloat("speed", 1f);
            anim3.SetFloat("speed", 1f);

            anim1.Play("CamaroWindow11");
            anim2.Play("CamaroWindow12");
            anim3.Play("CamaroWindow2");

            Doorobject.sprite = Dooron;
            Doorobject2.sprite = Dooron;

            Invoke("DoorTime", 2f);
        }
        else if (DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;

            anim1.SetFloat("speed", -1f);
            anim2.SetFloat("speed", -1f);
            anim3.SetFloat("speed", -1f);

            // The same states are replayed; only the -1 speed set just above reverses them.
            anim1.Play("CamaroWindow11");
            anim2.Play("CamaroWindow12");
            anim3.Play("CamaroWindow2");

            Invoke("DoorTime", 2f);

            Doorobject2.sprite = Dooroff;
            Doorobject.sprite = Dooroff;
        }
    }

    /// <summary>
    /// After the 2 s cooldown, re-enables presses and sets speed to 0 on every animator.
    /// </summary>
    private void DoorTime()
    {
        DoorTimeChk = 1;

        anim1.SetFloat("speed", 0);
        anim2.SetFloat("speed", 0);
        anim3.SetFloat("speed", 0);
    }

}
