/*
 * Opens or closes the roof with three animators, driven forward or backward through a "speed"
 * parameter, and blocks presses for 12.5 s. It works with the CamaroWindow referenced by imt:
 * opening also opens the windows, and closing schedules them to close near the end.
 */
using UnityEngine;
using UnityEngine.UI;

public class CamaroOpenCar : MonoBehaviour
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


    /// <summary>
    /// Window controller: its DoorChk is read here and its OpenCar is called to toggle the windows.
    /// </summary>
    public CamaroWindow imt;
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

            // imt.OpenCar toggles and obeys its own 2 s cooldown, so the windows open only if they
            // are closed and that cooldown is not running.
            if(imt.DoorChk == 0)
            {
                imt.OpenCar();
            }

            anim1.SetFloat("speed", 1f);
            anim2.SetFloat("speed", 1f);
            anim3.SetFloat("speed", 1f);

            anim1.Play("CamaroOpen1_1");
            anim2.Play("CamaroOpen1");
            anim3.Play("CamaroOpen1_2");

            Doorobject.sprite = Dooron;
            Doorobject2.sprite = Dooron;

            Invoke("DoorTime", 12.5f);
        }
        else if (DoorChk == 1 && DoorTimeChk == 1)
        {
            DoorChk = 0;
            DoorTimeChk = 0;

            anim1.SetFloat("speed", -1f);
            anim2.SetFloat("speed", -1f);
            anim3.SetFloat("speed", -1f);

            anim1.Play("CamaroOpen1_1");
            anim2.Play("CamaroOpen1");
            anim3.Play("CamaroOpen1_2");

            // The roof's 12.5 s cooldown starts here.
            Invoke("DoorTime", 12.5f);
            if(imt.DoorChk == 1)
            {
                // This fires 2 s before that cooldown ends.
                Invoke("WindowClose", 10.5f);
            }

            Doorobject2.sprite = Dooroff;
            Doorobject.sprite = Dooroff;
        }
    }
    /// <summary>
    /// Because OpenCar toggles, this acts on the window's state 10.5 s after the press, not on the
    /// state checked when it was scheduled.
    /// </summary>
    private void WindowClose()
    {
        imt.OpenCar();
    }
    /// <summary>
    /// Re-enables presses and sets speed to 0 on all three animators.
    /// </summary>
    private void DoorTime()
    {
        DoorTimeChk = 1;

        anim1.SetFloat("speed", 0);
        anim2.SetFloat("speed", 0);
        anim3.SetFloat("speed", 0);
    }

}
