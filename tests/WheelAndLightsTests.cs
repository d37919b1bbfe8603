/*
 * Drives a steering wheel and several sign-light components through a stepped scene host, feeding
 * pointer events and advancing time, then checks their angles, phase values (vPos) and texture
 * offsets against hand-traced expectations.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class WheelAndLightsTests : Scene
{
    [Fact]
    public void WheelTurnsWithTheDragClampsAndReturnsAtTheReleasedSpeed()
    {
        var go = Obj("SteeringWheel");
        var image = go.AddComponent<Image>();
        var wheel = go.AddComponent<SteeringWheel>();
        wheel.maximumSteeringAngle = 200f;
        wheel.wheelReleasedSpeed = 100f;
        // The wheel's centre is (200, 150), so each pointer position below is read as an angle
        // around that point.
        image.rectTransform.position = new Vector3(200, 150);
        Host.Step();

        PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };
        wheel.OnPointerDown(At(200, 250));
        // Pressing straight above the centre and dragging to its right is a quarter turn
        // clockwise, giving 90.
        wheel.OnDrag(At(300, 150));
        Assert.Equal(90f, wheel.wheelAngle, 3);
        wheel.OnDrag(At(200, 50));
        // Continuing down (180) and then left (270) goes past the 200 limit, so the angle is held
        // at 200.
        wheel.OnDrag(At(100, 150));
        Host.Step();
        Assert.Equal(200f, wheel.wheelAngle);
        // The image turns opposite to the wheel angle, so -200 shows as 360 - 200 = 160 in Euler
        // angles.
        Assert.Equal(160f, image.rectTransform.localEulerAngles.z, 3);

        wheel.OnPointerUp(At(100, 150));
        // After release the wheel returns at 100 per second: 200 - 100 × 1 s = 100.
        Host.Run(1f);
        Assert.Equal(100f, wheel.wheelAngle, 2);
        Host.Run(1.5f);
        // A further 1.5 s would pass zero, but the angle stops at exactly 0.
        Assert.Equal(0f, wheel.wheelAngle);
    }

    // Every light is shown at its first phase, then moves one phase on every PhaseTime (35 s),
    // round to the first again; vPos is written to the texture offset y.
    static void AssertPhases(float[] phases, params SignLightAni[] lights)
    {
        foreach (var light in lights)
            light.WalkR = light.gameObject.AddComponent<MeshRenderer>();
        Host.Step(0.5f);
        // The final pass uses phases[0] again, which checks that the cycle wraps to its start.
        for (int i = 0; i <= phases.Length; i++)
        {
            if (i > 0)
                Host.Run(35f, 0.5f);
            foreach (var light in lights)
            {
                Assert.Equal(phases[i % phases.Length], light.vPos);
                Assert.Equal(0f, light.WalkR.material.mainTextureOffset.x);
                Assert.Equal(light.vPos, light.WalkR.material.mainTextureOffset.y);
            }
        }
    }

    [Fact]
    public void VehicleLightsStepThroughTheirPhases() =>
        AssertPhases(new[] { 0.415f, 0.21f, 0.345f, 1.345f, 0.5f, 0f, 0.78f, 0.01f, 0.79f },
            Add<SignLightAniILBAN>("Ilban"), Add<SignLightAniDONGSI1>("DongSi1"), Add<SignLightAniDONGSI2>("DongSi2"));

    [Fact]
    public void CrossingLightsStepThroughTheirPhases() =>
        AssertPhases(new[] { 0.415f, 0.21f, 0.345f, 0.5f, 0f },
            Add<SignWalk>("Walk"), Add<SignWalk_4_1>("Walk4_1"), Add<SignWalk_4_2>("Walk4_2"), Add<SignWalk_hiden_1>("WalkHiden1"));

    [Fact]
    public void SignWalk1And2SwitchBetweenTheir20And76SecondPhases()
    {
        var walk1 = Add<SignWalk1>("SignWalk1");
        walk1.WalkR = walk1.gameObject.AddComponent<MeshRenderer>();
        walk1.WalkR2 = new Material();
        var walk2 = Add<SignWalk2>("SignWalk2");
        walk2.gameObject.AddComponent<MeshRenderer>();
        walk2.GetRender2 = new Material();

        // Converts an absolute scene time into the time still left to run from now.
        void RunTo(float time) => Host.Run(time - Time.time, 0.5f);
        RunTo(3f);
        Assert.Equal(0f, walk2.vPos);
        RunTo(20f);
        Assert.Equal((0f, 0f), (walk1.vPos, walk2.vPos));
        RunTo(21f);
        // SignWalk1 leaves its first 20 s phase; SignWalk2 has not yet followed.
        Assert.Equal((0.5f, 0f, 1), (walk1.vPos, walk2.vPos, walk1.switchT));
        Assert.Equal(0.5f, walk1.WalkR2.mainTextureOffset.x);
        RunTo(23f);
        Assert.Equal(0.5f, walk2.vPos);
        Assert.Equal(0.5f, walk2.GetRender2.mainTextureOffset.x);
        // The 0.5 phase lasts about 76 s (21 + 76 = 97), so SignWalk1 has not switched back yet.
        RunTo(91f);
        Assert.Equal((0.5f, 0), (walk1.vPos, walk1.switchT));
        RunTo(97f);
        Assert.Equal((0f, 0.5f), (walk1.vPos, walk2.vPos));
        Assert.Equal(0f, walk1.WalkR2.mainTextureOffset.x);
        RunTo(99f);
        Assert.Equal(0f, walk2.vPos);
        Assert.Equal(0f, walk2.GetRender2.mainTextureOffset.x);
    }
}
