using System;
using System.Collections.Generic;
using UnityEngine;

// The road test's shared state, written and read by its trigger lines, and its penalties, taken off
// the score of the scene's GearSwich so that GearSwich.EndInvoke judges the road test by it.
[Serializable]
public class SceneJuhang : MonoBehaviour
{
	public GearSwich imt3;
	public GameObject Navi2Panel; // 두 번째 내비게이션 안내

	public int GvarIn;
	public int GvarOut;
	public int CRvarIn;
	public int CRvarOut;
	public int doubleCRck1;
	public int doubleCRck2;
	public int doubleCRck3;
	public int i;
	public int z;
	public int CollName;
	public int CourseIn;
	public int CourseOut;
	public int NaviVar;
	public int Navi2Var;
	public int NaviDistance;
	public int NoSkidding;
	public int SafeZoneChk = 1;

	// 도로주행 감점표: 코드 → (안내, 감점). 실격은 합격점 아래로 떨어뜨린다.
	private static readonly Dictionary<int, KeyValuePair<string, int>> JuhangTable = new Dictionary<int, KeyValuePair<string, int>>
	{
		{ 1, GearSwich.Entry("신호 위반으로 실격입니다.", 100) },
		{ 5, GearSwich.Entry("지정 차로 위반 10점 감점", 10) },
		{ 12, GearSwich.Entry("역주행으로 실격입니다.", 100) },
		{ 14, GearSwich.Entry("정지선 침범 10점 감점", 10) },
		{ 15, GearSwich.Entry("중앙선 침범으로 실격입니다.", 100) },
		{ 16, GearSwich.Entry("차로 이탈 10점 감점", 10) },
		{ 17, GearSwich.Entry("정차 시간 초과 5점 감점", 5) },
		{ 20, GearSwich.Entry("일시정지 위반 10점 감점", 10) },
		{ 22, GearSwich.Entry("정차 중 기어 중립과 브레이크 미사용 5점 감점", 5) },
		{ 23, GearSwich.Entry("신호가 바뀌었는데 출발하지 않음 5점 감점", 5) },
		{ 24, GearSwich.Entry("교차로 서행 위반 10점 감점", 10) },
		{ 25, GearSwich.Entry("좌회전 차로 위반 7점 감점", 7) },
		{ 26, GearSwich.Entry("우회전 차로 위반 7점 감점", 7) },
		{ 28, GearSwich.Entry("제한 속도 초과로 실격입니다.", 100) },
		{ 29, GearSwich.Entry("회전 시 방향지시등 미작동 5점 감점", 5) },
		{ 31, GearSwich.Entry("유턴 시 방향지시등 미작동 5점 감점", 5) },
		{ 32, GearSwich.Entry("진로 변경 시 방향지시등 미작동 7점 감점", 7) },
		{ 33, GearSwich.Entry("방향지시등을 켠 뒤 너무 빨리 진로 변경 7점 감점", 7) },
		{ 34, GearSwich.Entry("진로 변경 후 방향지시등을 끄지 않음 5점 감점", 5) },
		{ 35, GearSwich.Entry("두 개 차로 연속 진로 변경 7점 감점", 7) },
		{ 36, GearSwich.Entry("안내된 코스를 벗어남 10점 감점", 10) },
		{ 37, GearSwich.Entry("어린이 보호구역 속도 위반으로 실격입니다.", 100) },
		{ 39, GearSwich.Entry("출발 시 방향지시등 미작동 5점 감점", 5) },
		{ 40, GearSwich.Entry("출발 후 방향지시등을 끄지 않음 5점 감점", 5) },
		{ 41, GearSwich.Entry("주차 구역 침범 10점 감점", 10) },
		{ 47, GearSwich.Entry("정지선 신호 무시 10점 감점", 10) },
	};

	public virtual void Main()
	{
		if (imt3 == null)
			imt3 = (GearSwich) FindObjectOfType(typeof (GearSwich));
	}

	public virtual void Gamjum(int code)
	{
		KeyValuePair<string, int> entry;
		if (!JuhangTable.TryGetValue(code, out entry))
			return;
		if (imt3.Penalty(code, entry.Key, entry.Value))
			imt3.gamjum.Play();
	}

	// NaviColl가 Navi2Var를 정하면 두 번째 안내를 띄우고, Navi2onoff가 11을 넣으면 닫는다.
	public virtual void Navi2()
	{
		if (Navi2Var == 11)
			Navi2Panel.SetActive(false);
		else if (Navi2Var != 0)
			Navi2Panel.SetActive(true);
	}
}
