using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The player's car as the road test's scene joins it with GearSwich, SteeringWheel and the shifter.
public class DrivingTests : Scene
{
    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    static RoadTestScene Ready(int carnum)
    {
        var s = RoadTestScene.Build(carnum);
        Host.Step();
        s.Panel.keysw();
        s.Panel.sidegearsw();
        s.Control.TouchPedal();
        return s;
    }

    [Fact]
    public void KeyBrakeAndGearDriveTheChosenCarWithItsLightsSpeedAndSteering()
    {
        var s = Ready(4);
        var c = s.Control;
        c.brakeenter();
        Assert.Same(c.SparkbrakeLig, c.CarMaterial_4.mainTexture);
        s.Panel.slider.value = 3;
        c.brakeexit();
        Assert.Same(c.SparkidleLig, c.CarMaterial_4.mainTexture);
        c.accelenter();
        Host.Run(0.2f);
        Assert.True(c.wheelRL.motorTorque > 0 && c.wheelFR.motorTorque > 0);

        c.accelexit();
        c.brakeenter();
        s.Panel.slider.value = 1;
        c.brakeexit();
        Assert.Same(c.SparkreverseLig, c.CarMaterial_4.mainTexture);
        Host.Run(0.1f);
        c.accelenter();
        Host.Step();
        Assert.True(c.wheelRL.motorTorque < 0);

        s.Body.velocity = new Vector3(0, 0, 10);
        s.Wheel.OnPointerDown(At(200, 300));
        s.Wheel.OnDrag(At(300, 200));
        Host.Step();
        Assert.Equal(30, c.currentSpeed);
        Assert.Equal(90 * 6 / 80f, c.wheelFL.steerAngle, 3);
    }

    // The manual truck (car 1) drives only in a gear picked on the shifter, through the clutch.
    [Fact]
    public void TruckTorqueFollowsTheShiftersGear()
    {
        var s = Ready(1);
        var knob = s.Shifter.GetComponent<UnityEngine.UI.Image>().rectTransform;
        knob.pivot = Vector2.zero;
        s.Control.brakeenter();
        Host.Step();
        s.Control.brakeexit();
        s.Control.accelenter();
        Host.Run(0.2f);
        Assert.Equal(0, s.Control.wheelRL.motorTorque);

        s.Shifter.OnDrag(At(15, 85));
        s.Shifter.OnPointerUp(At(15, 85));
        Assert.Equal(1, s.Shifter.GearNum);
        Assert.Equal(3, s.Panel.slider.value);
        s.Control.brakeenter();
        Host.Step();
        s.Control.brakeexit();
        s.Control.accelenter();
        Host.Run(0.2f);
        Assert.True(s.Control.wheelRL.motorTorque > 0);
        Assert.Same(s.Control.TruckidleLig, s.Control.CarMaterial_1.mainTexture);
    }

    // The engine loop stays muted while the ignition sound plays and sounds once it is over.
    [Fact]
    public void EngineLoopSoundsOnceTheIgnitionIsOver()
    {
        var s = Ready(0);
        Host.Step();
        Assert.True(s.Control.EngAudioAcces.mute);
        Host.Run(s.Panel.carenginAudio.clipLength + 0.1f);
        Assert.False(s.Control.EngAudioAcces.mute);
    }

    // A left signal switches itself off once the wheel comes back from a turn.
    [Fact]
    public void SignalIsCancelledAfterATurn()
    {
        var s = Ready(0);
        s.Panel.allowlightSW();
        s.Body.velocity = new Vector3(0, 0, 5);
        s.Wheel.OnPointerDown(At(200, 300));
        s.Wheel.OnDrag(At(100, 200));
        s.Wheel.OnPointerUp(At(100, 200));
        Host.Run(1f);
        Assert.Equal(0, s.Wheel.wheelAngle);
        Assert.Equal(0, s.Panel.arrowlight1);
        Assert.Equal(1, s.Panel.arrowLChk);
    }

    // Hitting traffic disqualifies; closing on it costs points once per penalty window.
    [Fact]
    public void HittingOrClosingOnTrafficCostsItsPenalty()
    {
        var s = Ready(0);
        s.Control.TagVar = 1;
        s.Car.transform.position = new Vector3(30, 0, 0);
        var ai = Obj("AICar", null, "AI");
        ai.transform.position = new Vector3(30, 0, 6);
        ai.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
        s.Body.velocity = new Vector3(0, 0, 2);
        Host.Run(1f);
        Assert.Equal(90, s.Panel.score);
        Assert.Contains("안전거리", s.Panel.helptext.text);

        s.Car.SendMessage("OnCollisionEnter", new Collision(ai.GetComponent<BoxCollider>()));
        Assert.Equal(0, s.Panel.score);
        Assert.True(s.Control.CarCrash.isPlaying);
    }

    // On a road at 45 degrees the sensor ray passes a long car in the next lane and meets one ahead.
    [Fact]
    public void SensorRaySeesTurnedTrafficOnlyInItsOwnLane()
    {
        var s = Ready(0);
        s.Control.TagVar = 1;
        s.Car.transform.position = new Vector3(30, 0, 0);
        s.Car.transform.rotation = Quaternion.Euler(0, 45, 0);
        s.Body.velocity = s.Car.transform.forward * 2;
        var ai = Obj("Truck", null, "AI");
        ai.transform.rotation = s.Car.transform.rotation;
        ai.transform.position = s.Car.transform.position + s.Car.transform.forward * 6 + s.Car.transform.right * 3;
        ai.AddComponent<BoxCollider>().size = new Vector3(2, 2, 8);
        Host.Run(0.5f);
        Assert.Equal(100, s.Panel.score);

        ai.transform.position -= s.Car.transform.right * 3;
        Host.Run(0.5f);
        Assert.Equal(90, s.Panel.score);
    }
}
