/*
 * Drives the road-test course's trigger lines by messaging them with the scene car's collider and
 * checks the panel's score and help text and the Juhang fields. Line wires each new line to the
 * scene's Juhang, panel and control, then lets a callback set its numbers; the scene's own
 * StartLine, StopLine and EndLine are used as built. Scores start at 100 and each test's asserts
 * count on the deductions made before them in that test.
 */
using UnityEngine;
using Xunit;

// The road test's trigger lines as a drive meets them, scored on the scene's GearSwich.
public class RoadTests : Scene
{
    RoadTestScene s;

    public RoadTests()
    {
        s = RoadTestScene.Build(0);
        s.Light.PhaseTime = 1;
    }

    /// <summary>
    /// The callback runs after wiring, so a value it sets wins over anything Wired put in a field
    /// of the same type.
    /// </summary>
    T Line<T>(System.Action<T> set = null) where T : Component
    {
        var line = Wired(Add<T>(typeof(T).Name), s.Juhang, s.Panel, s.Control);
        set?.Invoke(line);
        return line;
    }

    void Enter(Component line) => line.SendMessage("OnTriggerEnter", s.CarCollider);
    void Stay(Component line) => line.SendMessage("OnTriggerStay", s.CarCollider);
    void Exit(Component line) => line.SendMessage("OnTriggerExit", s.CarCollider);

    // A legal pass on green sets GvarIn/GvarOut for free; entering on red disqualifies.
    [Fact]
    public void StopLinesPassOnGreenAndPenaliseRed()
    {
        var way = Line<StopLinecolliderIlban>(l => { l.InColl = 11; l.imtS = s.Light; });
        var exit = Line<StopLinecolliderIlban>(l => { l.OutColl = 21; l.imtS = s.Light; });
        Host.Step();
        Assert.Equal(0.415f, s.Light.vPos);
        Enter(way);
        Enter(exit);
        Assert.Equal((11, 21, 100), (s.Juhang.GvarIn, s.Juhang.GvarOut, s.Panel.score));

        Enter(s.StopLine);
        Assert.Equal(0, s.Panel.score);
        Assert.Equal("신호 위반으로 실격입니다.", s.Panel.helptext.text);
        Assert.True(s.Panel.gamjum.isPlaying);
    }

    // Leaving by the wrong lane, turning without a signal, a right turn against the light.
    [Fact]
    public void WrongLaneMissingSignalAndIgnoredRightTurnLightCostPoints()
    {
        var dongsi = Add<SignLightAniDONGSI1>("Light2");
        // The DongSi lines take this second light as imtS, and it is given a MeshRenderer for
        // WalkR.
        dongsi.WalkR = dongsi.gameObject.AddComponent<MeshRenderer>();
        var way = Line<StopLinecolliderDongSi1>(l => { l.InColl = 11; l.imtS = dongsi; });
        var wrongExit = Line<StopLinecolliderDongSi1>(l => { l.OutColl = 12; l.imtS = dongsi; });
        var turn = Line<StopLinecolliderDongSi1>(l => { l.InColl = 2; l.imtS = dongsi; });
        var rightTurn = Line<StopLinecolliderDongSi1>(l => { l.InColl = 14; l.imtS = dongsi; });
        Host.Step();
        Enter(way);
        Enter(wrongExit);
        Assert.Equal(90, s.Panel.score);
        Enter(turn);
        Host.Run(0.4f);
        Assert.Equal(85, s.Panel.score);
        Assert.Equal("회전 시 방향지시등 미작동 5점 감점", s.Panel.helptext.text);
        Enter(rightTurn);
        Assert.Equal(75, s.Panel.score);

        s.Panel.allowlightSW();
        Enter(way);
        Enter(turn);
        Host.Run(0.4f);
        Assert.Equal(75, s.Panel.score);
    }

    // Changing lanes without a signal, too soon after it, and across two lanes at once.
    [Fact]
    public void LaneChangesNeedASignalHeldLongEnoughAndOneLaneAtATime()
    {
        var lanes = new CharoChange[4];
        // Index 0 stays null so lanes[n] carries CharoColl n.
        for (int i = 1; i <= 3; i++)
        {
            int n = i;
            lanes[i] = Line<CharoChange>(l => { l.CharoColl = n; l.imt5 = s.Panel; });
        }
        Host.Step();
        // An unsignalled change from lane 1 to 2 takes 100 to 93; with the signal on only one
        // second before lane 3, 93 to 86; two more seconds in lane 3 after that change, 86 to 79.
        Enter(lanes[1]);
        Exit(lanes[1]);
        Enter(lanes[2]);
        Assert.Equal(93, s.Panel.score);

        s.Panel.allowlightSW2();
        Host.Run(1f);
        Exit(lanes[2]);
        Enter(lanes[3]);
        Assert.Equal(86, s.Panel.score);
        Assert.Equal("방향지시등을 켠 뒤 너무 빨리 진로 변경 7점 감점", s.Panel.helptext.text);

        Host.Run(2f);
        Assert.Equal(79, s.Panel.score);
        Assert.Equal("두 개 차로 연속 진로 변경 7점 감점", s.Panel.helptext.text);
    }

    // The navigation picks the way; leaving by another exit costs points.
    [Fact]
    public void NavigationSetsTheCourseAndLeavingItCostsPoints()
    {
        var navi = Line<NaviColl>(l => { l.NaviNum = 2; l.Navi2 = 1; l.CollN = 300; });
        foreach (var f in new[] { "Mtext", "NaviAnim", "NaviObject", "NaviObject2" })
        {
            var go = Obj(f);
            var field = typeof(NaviColl).GetField(f);
            // GameObject fields get the new object itself; any other field type gets a component
            // of that type added to it.
            field.SetValue(navi, field.FieldType == typeof(GameObject) ? go : go.AddComponent(field.FieldType));
        }
        var naviOff = Line<Navi2onoff>();
        var courseIn = Line<CourseOutCk>(l => l.CollInN = 1);
        var courseOut = Line<CourseOutCk>(l => l.CollOutN = 3);
        Host.Step();
        // Entering copies NaviNum and CollN into Juhang's NaviVar and NaviDistance; leaving
        // Navi2onoff hides Juhang's second panel.
        Enter(navi);
        Assert.Equal((2, 300), (s.Juhang.NaviVar, s.Juhang.NaviDistance));
        Assert.True(s.Juhang.Navi2Panel.activeSelf && navi.NaviObject2.activeSelf);
        Exit(naviOff);
        Assert.False(s.Juhang.Navi2Panel.activeSelf);

        Enter(courseIn);
        Enter(courseOut);
        Assert.Equal(90, s.Panel.score);
        Assert.Equal("안내된 코스를 벗어남 10점 감점", s.Panel.helptext.text);
        Exit(courseOut);
        Assert.Equal((0, 0), (s.Juhang.CourseIn, s.Juhang.CourseOut));
    }

    // A start without the left signal, school-zone speeding once, and the end with the result.
    [Fact]
    public void StartSchoolZoneAndEndOfTheCourse()
    {
        var school = Line<GamjumLinecollider>(l => l.CollName = 30);
        var zone = Line<StopLinecollider1>(l => { l.InColl = 1; l.imt3 = s.Control; });
        var rightTurnExit = Line<StopLinecollider1>(l => { l.InColl = 214; l.imt3 = s.Control; });
        Host.Step();
        Enter(s.StartLine);
        Exit(s.StartLine);
        Host.Run(0.2f);
        Assert.Equal(95, s.Panel.score);
        s.Juhang.GvarIn = 43;
        Enter(rightTurnExit);
        Assert.Equal(88, s.Panel.score);

        Enter(school);
        Assert.StartsWith("어린이 보호구역입니다", s.Panel.helptext.text);
        // At 15 along z the first stay in the zone leaves SafeZoneChk 0; a stay four seconds later
        // takes the score to 0, so the end line announces a fail.
        s.Body.velocity = new Vector3(0, 0, 15);
        Host.Step();
        Stay(zone);
        Assert.Equal(0, s.Juhang.SafeZoneChk);
        Host.Run(4f);
        Stay(zone);
        Assert.Equal(0, s.Panel.score);

        Enter(s.EndLine);
        Assert.Equal("불합격입니다. 점수 0점", s.Panel.helptext.text);
    }

    // Waiting on a green light too long costs points; the end announces a pass at 70 or more.
    [Fact]
    public void WaitingOnGreenTooLongAndPassingAtTheEnd()
    {
        var wait = Line<GamjumLinecolliderNChk1>(l => { l.CollName = 1000; l.CollName2 = 2; l.imtS = s.Light; });
        var end = Line<GamjumLinecolliderEnd>(l => { l.CollName = 153; l.EndJucha = Obj("EndJucha"); });
        end.EndJucha.SetActive(false);
        // PhaseTime is raised from the constructor's 1 to 100 for this test; the brake is held and
        // the slider set to 2 throughout the wait.
        s.Light.PhaseTime = 100;
        Host.Step();
        s.Control.brakeenter();
        s.Panel.slider.value = 2;
        // 1600 stay-and-step pairs cost only one 5-point deduction, leaving 95.
        for (int i = 0; i < 1600; i++)
        {
            Stay(wait);
            Host.Step();
        }
        Assert.Equal(95, s.Panel.score);
        Assert.Equal("신호가 바뀌었는데 출발하지 않음 5점 감점", s.Panel.helptext.text);

        // The end line with CollName 153 shows EndJucha and plays endmentJu; the scene's EndLine
        // then announces the pass at 95.
        Enter(end);
        Assert.True(end.EndJucha.activeSelf && s.Panel.endmentJu.isPlaying);
        Enter(s.EndLine);
        Assert.Equal("합격입니다. 점수 95점", s.Panel.helptext.text);
    }
}
