/*
 * Exercises the camera rigs, the HUD needle and lap timer, texture animations, skid marks, timed
 * destruction and wheel parts on the stubbed engine. Each test builds its objects through the
 * Scene base's Obj and Add helpers and fills the fields an inspector would set. Frames are driven
 * with Host.Step and Host.Run, so every expectation is tied to elapsed time, and the checks read
 * back transforms, UI texts, PlayerPrefs values and material offsets and scales. Saved values such
 * as carnum and RacingChk are written before the first Host.Step, the first frame the components
 * run in.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scene here is the test base class with the Obj, Add and SetField helpers, not
/// UnityEngine.SceneManagement.Scene, which is a struct and is not imported in this file.
/// </summary>
public class CameraHudEffectsTests : Scene
{
    [Fact]
    public void CameraIsPlacedByTheSavedCarAndReplacedWhenFarWhileShadowAndMarkerFollow()
    {
        PlayerPrefs.SetInt("carnum", 2);
        var car = Obj("Car");
        var marker = Obj("CarDistanceObj_Car", car.transform);
        // The marker sits 3 behind the car's origin in local space, so once the car has moved and
        // turned, its world position is the spot the link is expected to reach.
        marker.transform.localPosition = new Vector3(0, 0, -3);
        var cam = Add<CarCameraLookat>("MainCamera");
        cam.car = car.transform;
        var shadow = Add<CarShadow>("CarShadow");
        shadow.car = car.transform;
        shadow.heightS = 0.05f;
        var link = Add<CarDistanceLink>("CarDistanceObj");

        Host.Step();
        // With car 2 saved and the car at the origin, the first frame is expected to put the
        // camera at (0, 4, -14).
        Assert.Equal(new Vector3(0, 4, -14), cam.transform.position);

        // Moving the car 50 along z and turning it 30° takes it far from the camera; within 0.4 s
        // the camera is expected at (-14, 4, 50), level with the car's new z.
        car.transform.position = new Vector3(0, 0, 50);
        car.transform.rotation = Quaternion.Euler(0, 30, 0);
        Host.Run(0.4f);
        Assert.Equal(new Vector3(-14, 4, 50), cam.transform.position);
        // The shadow takes the car's x and z and uses heightS as its height, and its up axis is
        // expected to match the car's forward.
        Assert.Equal(new Vector3(0, 0.05f, 50), shadow.transform.position);
        Assert.Equal(car.transform.forward, shadow.transform.up);
        // The link has not moved after 0.4 s but sits on the marker after 0.6 s, so its move falls
        // between the two checks.
        Assert.Equal(Vector3.zero, link.transform.position);

        Host.Run(0.2f);
        Assert.Equal(marker.transform.position, link.transform.position);
    }

    [Fact]
    public void RearViewLooksBackAndTheMirrorCyclesItsThreeViews()
    {
        var car = Obj("Car");
        var rear = Add<RearLookAt>("RearCamera", car.transform);
        // The rear camera sits at local (0, 1, -2) on an unturned car at the origin, with its
        // target at (0, 1, 0) and a (0, -0.5, 0) value in position.
        rear.transform.localPosition = new Vector3(0, 1, -2);
        rear.target = Obj("RearTarget", car.transform).transform;
        rear.target.localPosition = new Vector3(0, 1, 0);
        rear.position = new Vector3(0, -0.5f, 0);
        var mirror = Add<MirrorCamera>("MirrorCamera");
        mirror.Camev = mirror.gameObject.AddComponent<Camera>();
        var views = new[] { new RenderTexture(), new RenderTexture(), new RenderTexture() };
        (mirror.Texturev1, mirror.Texturev2, mirror.Texturev3) = (views[0], views[1], views[2]);
        (mirror.Position1, mirror.Position2, mirror.Position3) = (Obj("Position1"), Obj("Position2"), Obj("Position3"));
        mirror.Position2.transform.position = new Vector3(-1, 1, 0);
        mirror.Position3.transform.position = new Vector3(1, 1, 0);
        // Starting on views[0], each frame is expected to advance the mirror to the next texture
        // and its matching Position object, wrapping after the third.
        mirror.Camev.targetTexture = views[0];

        Host.Step();
        // The expected forward is camera minus target, (0, 0, -2), plus position (0, -0.5, 0),
        // normalized: the view points back and slightly down.
        Assert.Equal(new Vector3(0, -0.5f, -2).normalized, rear.transform.forward);
        Assert.Same(views[1], mirror.Camev.targetTexture);
        Assert.Equal(new Vector3(-1, 1, 0), mirror.transform.position);
        Host.Step();
        Assert.Same(views[2], mirror.Camev.targetTexture);
        Assert.Equal(new Vector3(1, 1, 0), mirror.transform.position);
        Host.Step();
        Assert.Same(views[0], mirror.Camev.targetTexture);
        // Position1 was never moved, so it lies at the origin.
        Assert.Equal(Vector3.zero, mirror.transform.position);
    }

    [Fact]
    public void NeedleFollowsSpeedAndLapTimerCountsDownTimesLapsAndKeepsTheBest()
    {
        PlayerPrefs.SetInt("RacingChk", 1);
        var speedo = Add<SpeedoMeter>("SpeedoMeter");
        speedo.RGBDY = Add<Rigidbody>("Car");
        speedo.RGBDY.velocity = new Vector3(0, 0, 50);
        speedo.rectT = Add<Image>("Needle").rectTransform;
        var lap = Add<LapTimeJs>("LapTime");
        lap.TimeCanvas = Obj("TimeCanvas");
        // The canvas starts inactive, so the check after the first frame shows the timer switching
        // it on.
        lap.TimeCanvas.SetActive(false);
        (lap.Togg1, lap.Togg2, lap.Togg3, lap.Togg4) = (Add<Toggle>("T1"), Add<Toggle>("T2"), Add<Toggle>("T3"), Add<Toggle>("T4"));
        (lap.timertext, lap.Ptimertext) = (Add<Text>("Timer"), Add<Text>("PTimer"));
        (lap.Besttimertext, lap.Counttimertext) = (Add<Text>("BestTimer"), Add<Text>("CountTimer"));

        Host.Step();
        // A speed of 50 along z is expected to turn the needle to 360 - 91.24 degrees on z after
        // one frame, compared to two decimals.
        Assert.Equal(360 - 91.24f, speedo.rectT.eulerAngles.z, 2);
        Assert.True(lap.TimeCanvas.activeSelf);
        Assert.Equal("0:00:00", lap.Besttimertext.text);
        // The countdown reads 5 after the first frame and is empty once 5 more seconds have run.
        Assert.Equal("5", lap.Counttimertext.text);
        Host.Run(5);
        Assert.Equal("", lap.Counttimertext.text);

        // Runs one lap: checkpoints 2, 3 and 4 each hold for one frame, the given seconds are run,
        // and returning to checkpoint 1 ends the lap before the saved best is checked.
        void Lap(float seconds)
        {
            foreach (var mark in new[] { 2, 3, 4 })
            {
                lap.TrackSetp = mark;
                Host.Step();
            }
            Host.Run(seconds);
            lap.TrackSetp = 1;
            Host.Step();
        }
        // Crossing checkpoint 1 once before the first lap starts the timing, so each Lap call is
        // measured from the previous crossing.
        lap.TrackSetp = 1;
        Host.Step();
        Lap(10.5f);
        // 10.5 s of running saves 10 whole seconds in Bsec; the slower 12.5 s lap leaves it at 10,
        // and the 8.5 s lap lowers it to 8 and shows 0:08 as the best text.
        Assert.Equal(10, PlayerPrefs.GetInt("Bsec"));
        Lap(12.5f);
        Assert.Equal(10, PlayerPrefs.GetInt("Bsec"));
        Lap(8.5f);
        Assert.Equal(8, PlayerPrefs.GetInt("Bsec"));
        Assert.StartsWith("0:08:", lap.Besttimertext.text);
        // The extra timer runs through the next lap: the best is judged and saved on both together.
        foreach (var toggle in new[] { lap.Togg1, lap.Togg2, lap.Togg3, lap.Togg4 })
            toggle.isOn = true;
        Lap(3f);
        Assert.Equal(6, PlayerPrefs.GetInt("Bsec"));
        Assert.StartsWith("0:06:", lap.Besttimertext.text);
    }

    [Fact]
    public void TextureCellsAndScalesStepWithTime()
    {
        var sheet = Add<AnimatedTextureUVs>("Sprite");
        (sheet._uvTieX, sheet._uvTieY, sheet._fps) = (4, 2, 10);
        var sheetMaterial = sheet.gameObject.AddComponent<MeshRenderer>().material;
        var tail = Add<TailLightAni>("TailLight");
        tail.scrollSpeed = 1;
        var tailMaterial = tail.gameObject.AddComponent<MeshRenderer>().material;

        Host.Step();
        // The first cell is the top-left one, so its offset is x 0, y 0.5.
        Assert.Equal(new Vector2(0, 0.5f), sheetMaterial.mainTextureOffset);
        Assert.Equal(new Vector2(0.25f, 0.5f), sheetMaterial.mainTextureScale);
        Host.Run(0.5f);
        // After 0.5 s more the expected offset (0.25, 0) matches cell 5: column 5 % 4 = 1 gives x
        // 0.25, and row 5 / 4 = 1, one below the top row at 0.5, gives y 0.
        Assert.Equal(new Vector2(0.25f, 0), sheetMaterial.mainTextureOffset);
        // The tail light's x scale grows with time at scrollSpeed 1: 0.48 here, to three decimals,
        // and between 0.9 and 1 after 0.7 s more.
        Assert.Equal(0.48f, tailMaterial.mainTextureScale.x, 3);
        Host.Run(0.7f);
        Assert.InRange(tailMaterial.mainTextureScale.x, 0.9f, 1f);
    }

    [Fact]
    public void SkidMeshIsBuiltFromLinkedMarks()
    {
        var skid = Add<Skidmarks>("Skidmarks");
        var filter = skid.gameObject.AddComponent<MeshFilter>();
        skid.Audio1 = skid.gameObject.AddComponent<AudioSource>();
        skid.Audio1.clipLength = 1;

        Host.Run(2.2f);
        // Each call returns the new mark's index, which the next call passes as the mark to link
        // from; -1 means no earlier mark, so the first mark adds no segment of its own.
        int first = skid.AddSkidMark(Vector3.zero, Vector3.up, 1, -1);
        int second = skid.AddSkidMark(new Vector3(0, 0, 1), Vector3.up, 1, first);
        skid.AddSkidMark(new Vector3(0, 0, 2), Vector3.up, 2, second);
        // The fourth call links from index 2, the third mark, with intensity -1 and is expected to
        // return -1 and add nothing to the mesh.
        Assert.Equal(-1, skid.AddSkidMark(new Vector3(0, 0, 3), Vector3.up, -1, 2));
        Host.Step();
        var mesh = filter.mesh;
        // Two linked segments make the mesh: 2 × 4 = 8 vertices, and 2 triangles of 3 indices per
        // segment, 12 in all.
        Assert.Equal(8, mesh.vertices.Length);
        Assert.Equal(12, mesh.triangles.Length);
        // Vertices sit 0.02 above the marks and 0.1375 to either side: index 2 is the left edge at
        // z 1 and index 7 the right edge at z 2.
        Assert.Equal(new Vector3(-0.1375f, 0.02f, 1), mesh.vertices[2]);
        Assert.Equal(new Vector3(0.1375f, 0.02f, 2), mesh.vertices[7]);
        // The mark laid with intensity 2 is expected to show alpha 1 at its vertex, and laying
        // marks to start the skid sound.
        Assert.Equal(1, mesh.colors[7].a);
        Assert.True(skid.Audio1.isPlaying);
    }

    [Fact]
    public void SkidTrailsAndTimedObjectsAreDestroyed()
    {
        var wheel = Obj("WheelFL", Obj("Car").transform);
        var trail = Add<UnityStandardAssets.Vehicles.Car.SkidTrail>("SkidTrail", wheel.transform);
        SetField(trail, "m_PersistTime", 1f);
        var sample = Add<UnitySampleAssets.Vehicles.Car.SkidTrail>("SampleSkidTrail");
        SetField(sample, "persistTime", 1f);
        SetField(sample, "fadeDuration", 2f);
        var sampleMaterial = sample.gameObject.AddComponent<MeshRenderer>().material;
        var smoke = Add<DestroyTimerScript>("Smoke");

        Host.Run(0.5f);
        // The trail is moved under the detached holder after 0.5 s; it is still there 0.9 s later
        // and gone 1.1 s later, so its one-second persist time is expected to count from the
        // detach.
        trail.transform.SetParent(Obj("Skid Trails - Detached").transform);
        Host.Run(0.9f);
        Assert.True(trail != null);
        Host.Run(0.2f);
        Assert.True(trail == null);
        // Times from here on are totals from the start: the sample trail's material is still
        // opaque at 1.6 s, about half faded at 3.0 s and destroyed by 4.1 s, when the smoke
        // object, alive at 3.0 s, is gone too.
        Assert.Equal(1, sampleMaterial.color.a);
        Host.Run(1.4f);
        Assert.InRange(sampleMaterial.color.a, 0.4f, 0.6f);
        Assert.True(smoke != null);
        Host.Run(1.1f);
        Assert.True(sample == null);
        Assert.True(smoke == null);
    }

    [Fact]
    public void WheelsFollowTheirCollidersAndThePanTurns()
    {
        var collider = Add<WheelCollider>("WheelColliderFL");
        collider.transform.position = new Vector3(0, 1, 0);
        (collider.rpm, collider.steerAngle) = (120, 10);
        var wheel = Add<AIWheelScript>("WheelFL");
        wheel.myWheelCollider = collider;
        var ground = Add<BoxCollider>("Road");
        ground.transform.position = new Vector3(0, -0.1f, 0);
        var pan = Add<BigPan>("BigPan");

        Host.Step();
        // One frame moves the wheel to 0.9 on y and turns it 14.4° about x, which is 120 rpm = 2
        // turns or 720° per second over a 0.02 s frame, with the 10° steer as its y angle.
        Assert.Equal(new Vector3(0, 0.9f, 0), wheel.transform.position);
        Assert.Equal(14.4f, wheel.transform.localEulerAngles.x, 2);
        Assert.Equal(10, wheel.transform.localEulerAngles.y, 2);
        var panTurn = pan.transform.rotation;
        // With the road switched off the wheel is expected at 0.7 after a 0.5 s step, and the pan
        // to have turned 4° about its own x axis from where it was.
        ground.gameObject.SetActive(false);
        Host.Step(0.5f);
        Assert.Equal(new Vector3(0, 0.7f, 0), wheel.transform.position);
        Assert.Equal((panTurn * Quaternion.Euler(4, 0, 0)) * Vector3.forward, pan.transform.forward);
    }
}
