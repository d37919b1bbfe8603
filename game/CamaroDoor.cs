/*
 * Opens or closes two doors together by playing each animator's state forward or backward through
 * a "speed" parameter. It updates two lock icons and blocks further presses for two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class CamaroDoor : MonoBehaviour
{

    //사운드 하고 문 여는 애니메이션이벤트
    public Animator anim1;
    public Animator anim2;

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

            // The sign of the speed parameter is the only difference between the branches: the
            // same two states are played here with 1 and below with -1.
            anim1.SetFloat("speed", 1f);
            anim2.SetFloat("speed", 1f);

            anim1.Play("CamaroDoor");
            anim2.Play("CamaroDoor2");

            // Both icons change together, unlike the single-animator door scripts.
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

            anim1.Play("CamaroDoor");
            anim2.Play("CamaroDoor2");

            Invoke("DoorTime", 2f);

            Doorobject.sprite = Dooroff;
            Doorobject2.sprite = Dooroff;
        }
    }

    /// <summary>
    /// Runs 2 s after an accepted press: it re-enables presses and sets speed to 0 on both
    /// animators.
    /// </summary>
    private void DoorTime()
    {
        DoorTimeChk = 1;

        anim1.SetFloat("speed", 0);
        anim2.SetFloat("speed", 0);
    }

}
