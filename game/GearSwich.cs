using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The driver's controls panel both tests share: gear lever, ignition, parking brake, turn signals,
// the score with its penalty window, the notices, the sudden-stop event and the end of the run.
[Serializable]
public class GearSwich : MonoBehaviour
{
	public Slider slider; // 기어: 0 P, 1 R, 2 N, 3 D
	public CarControleScriptAndroid imt;

	public int keyswnum; // 시동: 1 켜짐
	public int sidegearswnum; // 주차브레이크: 1 해제, 0 채움
	public int breakon;

	public int arrowlight1; // 좌측 방향지시등
	public int arrowlight2; // 우측 방향지시등
	public float mytimerArrow1;
	public float mytimerArrow2;
	public int arrowLChk;
	public int arrowRChk;
	public int Rightturn;

	public int z;
	public int checkScene; // 1: 기능시험
	public int endvar;
	public int endboxc;
	public int audiovar;

	public int Tvar;
	public int TvarChk;
	public int TparkingChk;
	public int Uvar;
	public int UvarChk;
	public int UvarChk2;
	public int UvarChk3;
	public int UvarChk7;
	public int UvarChk8;
	public int SpeedVar;
	public int SpeedVar2;

	public int randomvar;
	public int DolBalVar;

	public int score = 100;

	public Text helptext;
	public Animator HelpTextAni;
	public GameObject pointer3;
	public GameObject pointer8;
	public GameObject pointer9;
	public GameObject pointer11;
	public GameObject GearMessage;

	public AudioSource gamjum;
	public AudioSource silkyuck;
	public AudioSource Tok;
	public AudioSource bbic;
	public AudioSource endmentJu;
	public AudioSource carenginAudio;

	// 방향지시등을 켠 뒤 진로 변경까지 기다려야 하는 시간, 감점창이 열려 있는 시간, 돌발 시 정지 제한 시간(초)
	private const float ArrowWait = 3;
	private const float WinTime = 3;
	private const float DolBalLimit = 2;

	private float dolbaltimer;
	private int wincode;
	private float wintimer;
	private int schoolzone;

	// 기능시험 감점표: 코드 → (안내, 감점). 실격은 합격점 아래로 떨어뜨린다.
	private static readonly Dictionary<int, KeyValuePair<string, int>> GinungTable = new Dictionary<int, KeyValuePair<string, int>>
	{
		{ 5, Entry("신호 위반으로 실격입니다.", 100) },
		{ 6, Entry("지정된 진행 방향을 위반하여 실격입니다.", 100) },
		{ 7, Entry("좌회전 방향지시등 미작동 5점 감점", 5) },
		{ 8, Entry("코스 진행 순서 위반 10점 감점", 10) },
		{ 9, Entry("직각주차를 하지 않아 실격입니다.", 100) },
		{ 10, Entry("경사로에서 정지하지 않아 실격입니다.", 100) },
		{ 11, Entry("경사로 정지 위치 불량 10점 감점", 10) },
		{ 12, Entry("경사로에서 뒤로 밀려 실격입니다.", 100) },
		{ 13, Entry("가속구간 속도 미달 10점 감점", 10) },
		{ 15, Entry("경사로 30초 이내 통과 실패로 실격입니다.", 100) },
		{ 18, Entry("교차로 20초 이내 통과 실패 5점 감점", 5) },
		{ 20, Entry("직각주차 2분 초과 10점 감점", 10) },
		{ 202, Entry("주차브레이크 미사용 10점 감점", 10) },
		{ 21, Entry("연석을 접촉하여 실격입니다.", 100) },
		{ 39, Entry("출발 시 방향지시등 미작동 5점 감점", 5) },
		{ 40, Entry("방향지시등을 끄지 않음 5점 감점", 5) },
		{ 41, Entry("종료 시 방향지시등 미작동 5점 감점", 5) },
		{ 42, Entry("돌발 상황에서 정지하지 않음 10점 감점", 10) },
		{ 45, Entry("합격 점수입니다.", 0) },
		{ 46, Entry("불합격 점수입니다.", 0) },
		{ 48, Entry("다른 차량과 충돌하여 실격입니다.", 100) },
		{ 49, Entry("앞 차와의 안전거리 미확보 10점 감점", 10) },
		{ 77, Entry("주차가 끝났습니다. 주차브레이크를 풀고 출발하세요.", 0) },
	};

	internal static KeyValuePair<string, int> Entry(string message, int points) => new KeyValuePair<string, int>(message, points);

	public void Start()
	{
		randomvar = UnityEngine.Random.Range(1, 4);
	}

	public void Update()
	{
		if (arrowlight1 == 1)
			mytimerArrow1 -= Time.deltaTime;
		if (arrowlight2 == 1)
			mytimerArrow2 -= Time.deltaTime;

		if (wintimer > 0)
		{
			wintimer -= Time.deltaTime;
			if (wintimer <= 0)
				wincode = 0;
		}

		if (DolBalVar == 1)
		{
			DolBalVar = 2;
			dolbaltimer = DolBalLimit;
			Show("돌발 상황입니다! 즉시 정지하세요.");
			bbic.Play();
		}
		else if (DolBalVar == 2)
		{
			dolbaltimer -= Time.deltaTime;
			if (breakon == 1)
			{
				DolBalVar = 3;
				Show("정지하였습니다. 다시 출발하세요.");
			}
			else if (dolbaltimer <= 0)
			{
				DolBalVar = 3;
				gamjumwin(42);
				gamjum.Play();
			}
		}
	}

	// 브레이크나 클러치를 뗄 때 차가 부른다: R이면 후진, 그 밖에는 전진.
	public void updategear()
	{
		imt.gearRwork = slider.value == 1 ? 1 : 0;
	}

	// 시동 버튼
	public void keysw()
	{
		if (keyswnum == 0)
		{
			keyswnum = 1;
			carenginAudio.Play();
		}
		else
		{
			keyswnum = 0;
			carenginAudio.Stop();
		}
	}

	// 주차브레이크 버튼
	public void sidegearsw()
	{
		sidegearswnum = sidegearswnum == 0 ? 1 : 0;
		if (sidegearswnum == 0)
			pointer3.SetActive(false);
	}

	// 좌측 방향지시등
	public void allowlightSW()
	{
		arrowlight1 = arrowlight1 == 0 ? 1 : 0;
		mytimerArrow1 = ArrowWait;
	}

	// 우측 방향지시등
	public void allowlightSW2()
	{
		arrowlight2 = arrowlight2 == 0 ? 1 : 0;
		mytimerArrow2 = ArrowWait;
	}

	// 기능시험 감점창
	public void gamjumwin(int code)
	{
		KeyValuePair<string, int> entry;
		if (GinungTable.TryGetValue(code, out entry))
			Penalty(code, entry.Key, entry.Value);
	}

	// 감점창: 안내를 띄우고 점수를 깎는다. 창이 열린 동안 같은 감점은 다시 매기지 않는다.
	public bool Penalty(int code, string message, int points)
	{
		if (code == wincode && wintimer > 0)
			return false;
		wincode = code;
		wintimer = WinTime;
		score = Math.Max(0, score - points);
		Show(message);
		return true;
	}

	public void SchoolMessage()
	{
		schoolzone = 1 - schoolzone;
		Show(schoolzone == 1 ? "어린이 보호구역입니다. 시속 30km 이하로 주행하세요." : "어린이 보호구역을 벗어났습니다.");
	}

	public void CrossMessage()
	{
		Show("교차로입니다. 서행하세요.");
	}

	public void EndMessage()
	{
		Show("종료 지점입니다. 안전하게 정차하세요.");
	}

	// 시험 종료: 점수로 합격과 불합격을 알린다 (기능 80점, 주행 70점).
	public void EndInvoke()
	{
		endvar = 1;
		int pass = checkScene == 1 ? 80 : 70;
		Show(score >= pass ? "합격입니다. 점수 " + score + "점" : "불합격입니다. 점수 " + score + "점");
	}

	private void Show(string message)
	{
		helptext.text = message;
		HelpTextAni.speed = 1;
		HelpTextAni.Play(0);
	}
}
