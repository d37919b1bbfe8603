/*
 * Drives the function-test course of a RoadTestScene by sending OnTriggerEnter, OnTriggerStay and
 * OnTriggerExit messages straight to its line components, then reads the score, help text and
 * flags kept on the scene's panel. Every line of a run writes to that one panel, so each test runs
 * its steps in course order and each assert depends on the switches and deductions before it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The function test's lines and the parking sensors, with GearSwich as the scene joins it.
public class FunctionTests : Scene
{
    RoadTestScene s;
    SceneGinung ginung;

    /// <summary>
    /// xUnit builds a new instance for each test, and the base Scene constructor resets the host
    /// first, so every test gets a fresh scene and SceneGinung.
    /// </summary>
    public FunctionTests()
    {
        s = RoadTestScene.Build(0);
        ginung = Add<SceneGinung>("SceneGinung");
    }

    /// <summary>
    /// Either number may be passed alone and the other stays 0, as in G(7) for an entry line or
    /// G(outColl: 4) for an exit line; the light's object and a new timer Text are set by hand
    /// after wiring.
    /// </summary>
    GStopLinecollider G(int inColl = 0, int outColl = 0)
    {
        var line = Wired(Add<GStopLinecollider>("GStopLine"), s.Panel, ginung, s.Control);
        line.InColl = inColl;
        line.OutColl = outColl;
        line.CrossSign = s.Light.gameObject;
        line.timertext = Add<Text>("Timer");
        return line;
    }

    T Line<T>() where T : Component => Wired(Add<T>(typeof(T).Name), s.Panel);

    /// <summary>
    /// Without a collider the message carries the scene car's collider; passing a Hit lets the same
    /// line meet an object with another tag.
    /// </summary>
    void Enter(Component line, Collider by = null) => line.SendMessage("OnTriggerEnter", by ?? s.CarCollider);
    void Exit(Component line, Collider by = null) => line.SendMessage("OnTriggerExit", by ?? s.CarCollider);

    /// <summary>
    /// The counter advances 0.02 per stay-and-step pair, so 3.1 seconds gives about 155 pairs and
    /// 0.1 about five.
    /// </summary>
    void StayFor(Component line, float seconds)
    {
        for (float t = 0; t < seconds; t += 0.02f)
        {
            line.SendMessage("OnTriggerStay", s.CarCollider);
            Host.Step();
        }
    }

    // A clean run (start signal, hill start, T-parking, speed section, end) passes at 100.
    [Fact]
    public void CleanFunctionTestRunPasses()
    {
        var start = Line<StartColGinung>();
        var hill7 = G(7);
        var hill8 = G(8);
        var hillOut = G(outColl: 4);
        var park = new[] { G(3), G(4), G(5), G(6) };
        var speed = G(11);
        var end = Line<EndCol2>();
        Host.Step();
        Assert.Equal(1, s.Panel.checkScene);
        var aiCar = Hit("AI");
        Enter(start, aiCar);
        Exit(start, aiCar);
        Host.Run(0.2f);
        Assert.Equal(0, s.Panel.z);

        s.Panel.keysw();
        s.Panel.sidegearsw();
        s.Panel.allowlightSW();
        Exit(start);
        Host.Run(0.2f);
        s.Panel.allowlightSW();

        Enter(hill7);
        Enter(hill8);
        s.Control.brakeenter();
        // The brake is held through 3.1 seconds of stays on hill8 before the test reads Uvar and
        // the timer text.
        StayFor(hill8, 3.1f);
        Assert.Equal(77, s.Panel.Uvar);
        Assert.Equal("출발", hill8.timertext.text);
        s.Control.brakeexit();
        Exit(hill7);
        Exit(hill8);
        Enter(hillOut);

        foreach (var line in park)
            Enter(line);
        StayFor(park[3], 0.1f);
        Assert.Equal("주차브레이크를 채워주세요.", s.Panel.helptext.text);
        Assert.True(s.Panel.pointer3.activeSelf);
        // sidegearsw is pressed on the spot so that TparkingChk reaches 2, and once more before
        // the car leaves by park[2].
        s.Panel.sidegearsw();
        Assert.False(s.Panel.pointer3.activeSelf);
        StayFor(park[3], 0.1f);
        Assert.Equal(2, s.Panel.TparkingChk);
        s.Panel.sidegearsw();
        Exit(park[2]);

        Enter(speed);
        s.Body.velocity = new Vector3(0, 0, 8);
        StayFor(speed, 2.2f);
        Exit(speed);
        Assert.Equal(1, s.Panel.SpeedVar);

        s.Panel.allowlightSW2();
        Enter(end);
        // No deductions were made on the way, so 2.1 seconds after the end line the result is
        // still 100.
        Host.Run(2.1f);
        Assert.Equal(100, s.Panel.score);
        Assert.Equal("합격입니다. 점수 100점", s.Panel.helptext.text);
    }

    // No stop on the hill disqualifies; leaving the T-parking without the parking brake, a
    // slow speed section and an unbraked sudden stop cost points; the end then fails under 80.
    [Fact]
    public void FaultsOnTheCourseCostPointsAndFailTheRun()
    {
        var hillOut = G(outColl: 4);
        var parkOut = G(5);
        var speed = G(11);
        var dolbal = Line<DolBalColl>();
        var curb = Line<StonTuchiColl>();
        var finish = G(outColl: 12);
        Host.Step();

        Enter(hillOut);
        Assert.Equal(0, s.Panel.score);
        Assert.True(s.Panel.silkyuck.isPlaying);

        // Score and TparkingChk are set by hand so each later deduction shows alone: 100 to 90
        // leaving the park, 90 to 80 through the speed section with no stays.
        s.Panel.score = 100;
        s.Panel.TparkingChk = 1;
        Exit(parkOut);
        Assert.Equal(90, s.Panel.score);
        Enter(speed);
        Exit(speed);
        Assert.Equal(80, s.Panel.score);
        Enter(finish);
        Assert.Equal("합격 점수입니다.", s.Panel.helptext.text);

        // DolBalChk is made equal to the panel's randomvar before entering; with no stop within
        // 2.2 seconds the score goes from 80 to 70.
        dolbal.DolBalChk = s.Panel.randomvar;
        Enter(dolbal);
        Host.Run(2.2f);
        Assert.Equal(70, s.Panel.score);
        Assert.Equal("돌발 상황에서 정지하지 않음 10점 감점", s.Panel.helptext.text);

        Enter(curb, Hit("Wheel"));
        Host.Run(0.2f);
        Assert.Equal(0, s.Panel.score);
        s.Panel.EndInvoke();
        Assert.Equal("불합격입니다. 점수 0점", s.Panel.helptext.text);
    }

    // An obstacle behind beeps in R and drops the sensor bars; leaving restores them.
    [Fact]
    public void ParkingSensorsBeepByGear()
    {
        var rear = Line2<ParkingSensor>();
        var front = Line2<ParkingSensorFRont>();
        Host.Step();
        s.Panel.slider.value = 1;
        var wall = Hit("Untagged");
        Enter(rear, wall);
        Enter(front, wall);
        Assert.True(rear.Beep.isPlaying);
        Assert.False(front.Beep.isPlaying);
        Assert.False(rear.Sensor1.activeSelf || rear.Sensor2.activeSelf || rear.Sensor3.activeSelf);
        rear.SendMessage("OnTriggerExit", wall);
        Assert.False(rear.Beep.isPlaying);
        Assert.True(rear.Sensor1.activeSelf && rear.Sensor2.activeSelf && rear.Sensor3.activeSelf);

        s.Panel.slider.value = 3;
        Enter(front, wall);
        Assert.True(front.Beep.isPlaying);
        front.SendMessage("OnTriggerStay", wall);
        Assert.True(front.Beep.isPlaying);
        s.Panel.slider.value = 2;
        front.SendMessage("OnTriggerStay", wall);
        Assert.False(front.Beep.isPlaying);
    }

    /// <summary>
    /// Beep and the three bars are looked up by name so one helper serves both sensor types;
    /// GetField returns null for a missing public field and the SetValue call then throws.
    /// </summary>
    T Line2<T>() where T : Component
    {
        var sensor = Line<T>();
        var t = typeof(T);
        var beep = sensor.gameObject.AddComponent<AudioSource>();
        beep.loop = true;
        t.GetField("Beep").SetValue(sensor, beep);
        foreach (var bar in new[] { "Sensor1", "Sensor2", "Sensor3" })
            t.GetField(bar).SetValue(sensor, Obj(bar));
        return sensor;
    }
}
