/*
 * Shows a horizontal stage picker that snaps to the stage nearest a center marker. Start reads the
 * last cleared stage from PlayerPrefs, hides the lock overlays up to that stage and slides the
 * panel to it. Each frame, Update finds the button closest to the center. While nothing is being
 * dragged or clicked, it eases the panel onto that button, and when the nearest button changes it
 * grows that button and shrinks the previous one. A click slides to the chosen stage, and a click
 * on an already centered, unlocked stage fades the picker out. StartDrag and EndDrag must be
 * called from the scroll's drag events, or the snap fights the user's finger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScrollRectSnap_CS : MonoBehaviour
{
    public AudioSource ButtonSound;
    public GameObject FullScroll, FadeInEnd, FadeOut, MainCar, Position2;
    public GameObject[] Lock;

    public RectTransform panel; // para el Pachi Panel
    public Button[] bttn;
    public RectTransform center;    // para el Pachi Center

    // SaveData : 마지막으로 클리어한 스테이지 데이터를 받아오기 위한 변수
    public int SaveData;

    private float[] distance;   // 각 로고별 거리(?)
    private bool dragging = false;  // 이 부분 있을 시, 드래그 가능(?)
    private int bttnDistance;   // 두 개체 중 하나의 위치 기준으로 계산
    private int minButtonNum = 0, minButtonNum2 = 0, minButtonNum3;   // 버튼 번호
    private float time = 0, time2 = 0, time3 = 0;
    private int buttclickchk = 0;

    private void Start()    // 프로그램 시작시부터 동작하는 함수
    {
        // GetInt returns 0 when the key is missing, so a fresh player unlocks only stage 0. With
        // SaveData 3 the loop hides Lock[0] through Lock[3], and the a <= 8 guard stops unlocking
        // at Lock[8].
        SaveData = PlayerPrefs.GetInt("btnnum");
        for (int a = 0; a <= SaveData; a++)
        {
            if (a <= 8)
            {
                // 배열 값에 해당하는 Lock 부분을 false
                Lock[a].SetActive(false);
            }
        }

        // The stage step is taken from the gap between the first two buttons, so at least two
        // evenly spaced buttons are needed. Buttons at x 0 and 400 give a step of 400, which puts
        // stage n at panel x -400n.
        distance = new float[bttn.Length];    // btnn 개수만큼 할당(?)

        // 각자의 센터 값
        // 실제 연산할 때는 중앙(?) 좌표 기준으로 버튼의 이동을 계산
        bttnDistance = (int)Mathf.Abs
            (bttn[1].GetComponent<RectTransform>().anchoredPosition.x
            - bttn[0].GetComponent<RectTransform>().anchoredPosition.x);

        // buttclickchk = 1 suppresses Update's snap until LerpToBttn2 finishes, so the two
        // movements don't compete.
        if(SaveData != 0)
        {
            buttclickchk = 1;   // 선택체크 유무 저장했나봄

            StartCoroutine(LerpToBttn2(SaveData));  
            StartCoroutine(UpdateMove());   // 버튼 동작?
            StartCoroutine(UpdateMoveDown());
        }
    }

    private void Update()   // 매 프레임마다 업데이트됨
    {
        for (int i = 0; i < bttn.Length; i++)
        {
            // Mathf.Abs(절대값)
            // bttn[i].transform.position.x = 버튼 중앙 부분
            distance[i] = Mathf.Abs(center.transform.position.x
                - bttn[i].transform.position.x);
        }

        // ▼차이가 가장 적은 스테이지
        float minDistance = Mathf.Min(distance);

        // minDistance is one of the stored values, so exact equality always matches. On a tie the
        // highest index wins, because later matches overwrite earlier ones.
        for (int a = 0; a < bttn.Length; a++)
        {
            if(minDistance == distance[a])
            {
                minButtonNum = a;
            }
        }

        if (!dragging && buttclickchk == 0)     // 클릭중인 여부입니다. 즉, false이고
        {
            // LerpToBttn(선형보간 - 리프)
            // 버튼 원상복구
            LerpToBttn(minButtonNum * -bttnDistance);
        }

        // minButtonNum3 keeps the previous nearest button so UpdateMoveDown can shrink it while
        // UpdateMove grows the new one.
        if (minButtonNum2 != minButtonNum)
        {
            // 선택중이던 버튼(?) - 위 함수 참조
            minButtonNum3 = minButtonNum2;
            StartCoroutine(UpdateMove());   // 버튼 동작?
            StartCoroutine(UpdateMoveDown());
        }

        minButtonNum2 = minButtonNum;   // 현재 위치에 해당하는 버튼
    }

    // 버튼간 각각의 거리를 처리하는 함수
    private IEnumerator UpdateMove()
    {
        Vector3 from = new Vector3(1, 1, 1);
        Vector3 to = new Vector3(1.3f, 1.3f, 1.3f);

        float time = 0;

        while (time <= 1)
        {
            // minButtonNum is read again on every frame. If the nearest button changes
            // mid-animation, the newer button receives the remaining scale steps. At 5 per second
            // the grow takes about 0.2 s.
            bttn[minButtonNum].transform.localScale = Vector3.Lerp(from, to, time);
            time += Time.deltaTime * 5;
            yield return null;
        }
    }

    private IEnumerator UpdateMoveDown()
    {
        Vector3 from = new Vector3(1.3f, 1.3f, 1.3f);
        Vector3 to = new Vector3(1f, 1f, 1f);
        float time2 = 0;
        while (time2 <= 1)
        {
            bttn[minButtonNum3].transform.localScale = Vector3.Lerp(from, to, time2);
            time2 += Time.deltaTime * 5;
            yield return null;
        }
    }

    private void LerpToBttn(float position)
    {
        // 앵커 포인트 위치를 변경해줌
        // 선형보간(Lerp) : 강제로 화살표와 버튼의 위치를 최단거리에 해당하는 곳으로 옮기는 거(?)
        float newX = Mathf.Lerp(panel.anchoredPosition.x, position
            , Time.deltaTime * 20f);
        Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);
        panel.anchoredPosition = newPosition;
    }

    // 선형보간 조에 해당하는 스테이지를 계산
    private IEnumerator LerpToBttn2(int butnum)
    {
        // With butnum 2 and a step of 400, the target is -800.
        float position = butnum * -bttnDistance;
        float time3 = 0;
        while (time3 <= 1)
        {
            // Each frame lerps from the current position rather than the start, so the motion
            // slows near the end. Because time3 grows 1.5 per second, the slide lasts about 0.67
            // s.
            float newX = Mathf.Lerp(panel.anchoredPosition.x, position, time3);
            Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);
            panel.anchoredPosition = newPosition;
            time3 += Time.deltaTime * 1.5f;
            yield return null;
        }
        // Handing control back to Update's snap only after the slide keeps the picker from jumping
        // back to the old nearest stage.
        buttclickchk = 0;
    }

    public void StartDrag() //드래그 시작
    {
        dragging = true;
    }
    public void EndDrag()   // 드래그 끝
    {
        dragging = false;
    }

    //버튼을 클릭했을때 움직일 함수
    public void buttonclick(int butnum)
    {
        ButtonSound.Play();
        buttclickchk = 1;
        // The condition below uses minButtonNum from the last Update. A first click on an
        // off-center stage therefore only slides to it, and a second click opens it.
        StartCoroutine(LerpToBttn2(butnum));  //움직이는 함수

        // 현재 운동중인 스테이지
        SaveData = PlayerPrefs.GetInt("btnnum");

        // 현재 위치에 해당하는 스테이지 값 전달(데이터)
        // 그 전(SaveData)에 플레이했던 스테이지 값이 더 크면 동작
        if (minButtonNum == butnum && SaveData >= butnum)
        {
            // The stage opens only if saved progress reaches it; SaveData 2 allows stages 0 to 2.
            // After the fade-in has played for 1 s, ScrollOff runs.
            FadeInEnd.SetActive(true);
            FadeOut.SetActive(false);
            Invoke("ScrollOff", 1f);
        }
    }

    //PlayGame을 클릭했을 때 스크롤러의 기능을 종료하는 함수 
    public void ScrollOff()
    {
        // Hiding FullScroll switches the whole picker off, including this component's Update.
        FadeInEnd.SetActive(false);
        FullScroll.SetActive(false);
        FadeOut.SetActive(true);
    }
}
