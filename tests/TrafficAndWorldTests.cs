/*
 * Tests the traffic and the world around the drive: AICAR steering, braking and signalling; the
 * managers that show or hide traffic by distance; a path car and its gizmos; the railway crossing;
 * hits that push the player's body; and the triggers that move packs, swap the city for other maps
 * through pause panels and switch scenery. AiCar and Panel build the objects these scripts need,
 * and Box and Hit supply tagged colliders for rays and triggers to meet. Most tests step once
 * before sending messages, then check positions, active flags, time scale and audio pause.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TrafficAndWorldTests : Scene
{
    // An AI car as the traffic prefabs build it: rigidbody, four wheels, brake lights and turn lamps.
    static AICAR AiCar(params Vector3[] waypoints)
    {
        var ai = Add<AICAR>("AICar");
        ai.tag = "AI";
        ai.RGBDY = ai.gameObject.AddComponent<Rigidbody>();
        // Wheels, wheel meshes, brake mesh and lenses are all children of the car, so each moves
        // with it.
        WheelCollider Wheel(string name) => Add<WheelCollider>(name, ai.transform);
        (ai.WheelFL, ai.WheelFR, ai.WheelRL, ai.WheelRR) = (Wheel("WheelFL"), Wheel("WheelFR"), Wheel("WheelRL"), Wheel("WheelRR"));
        Transform Mesh(string name) => Obj(name, ai.transform).transform;
        (ai.wheelFLTrans, ai.wheelFRTrans, ai.wheelRLTrans, ai.wheelRRTrans) = (Mesh("FL"), Mesh("FR"), Mesh("RL"), Mesh("RR"));
        ai.brakingMesh = Add<MeshRenderer>("BrakeLights", ai.transform);
        (ai.idleBrakeLight, ai.activeBrakeLight) = (new Material(), new Material());
        SpriteRenderer Lens(string name) => Add<SpriteRenderer>(name, ai.transform);
        (ai.LensFL, ai.LensFR, ai.LensRL, ai.LensRR) = (Lens("LensFL"), Lens("LensFR"), Lens("LensRL"), Lens("LensRR"));
        ai.path = new List<Transform>();
        // Waypoints are unparented objects placed at world positions in the given order; the car
        // itself starts at the origin facing z.
        foreach (var point in waypoints)
        {
            ai.path.Add(Obj("Waypoint").transform);
            ai.path[ai.path.Count - 1].position = point;
        }
        return ai;
    }

    static GameObject Box(string tag, Vector3 position)
    {
        var box = Hit(tag).gameObject;
        box.transform.position = position;
        return box;
    }

    [Fact]
    public void AiCarSteersToItsWaypointAndBrakesOnlyForWhatItsSensorMayStopFor()
    {
        // The first waypoint (30, 0, 40) is ahead and to the right; with an Untagged box 5 ahead
        // and 0.7 to the side, the expected front steer is 9, the rear motor torque 80 and no
        // braking.
        var ai = AiCar(new Vector3(30, 0, 40), new Vector3(0, 0, 80));
        var sign = Box("Untagged", new Vector3(0.7f, 0, 5));

        Host.Run(0.2f);
        Assert.Equal(9, ai.WheelFL.steerAngle, 3);
        Assert.Equal(80, ai.WheelRR.motorTorque);
        Assert.False(ai.isBraking);

        // An AI-tagged box in the sign's place makes the car brake: motor torque 0, brake torque
        // 5000 and the active brake material; removing it brings back 80 and the idle material.
        sign.SetActive(false);
        var truck = Box("AI", new Vector3(0.7f, 0, 5));
        Host.Run(0.2f);
        Assert.True(ai.isBraking);
        Assert.Equal(0, ai.WheelRR.motorTorque);
        Assert.Equal(5000, ai.WheelRR.brakeTorque);
        Assert.Same(ai.activeBrakeLight, ai.brakingMesh.material);

        truck.SetActive(false);
        Host.Run(0.2f);
        Assert.Equal(80, ai.WheelRR.motorTorque);
        Assert.Same(ai.idleBrakeLight, ai.brakingMesh.material);

        // Braking ends when the ray meets something it does not stop for.
        truck.SetActive(true);
        Host.Run(0.2f);
        truck.SetActive(false);
        sign.SetActive(true);
        Host.Run(0.2f);
        Assert.False(ai.isBraking);
    }

    // A car that enters a turn lane blinks its left lamps and slows for the turn.
    [Fact]
    public void AiCarBlinksItsSignalAndSlowsForTheTurn()
    {
        var ai = AiCar(new Vector3(0, 0, 100));
        ai.WheelRL.rpm = 300;
        Host.Step();
        ai.gameObject.SendMessage("OnTriggerEnter", Hit("ArrowLigStart2"));

        // The left lamps are off one step after the trigger, both lit 0.5 seconds later and off
        // again 0.4 seconds after that, so they blink; meanwhile the car drives with motor torque
        // 24 and brake torque 15.
        Host.Step();
        Assert.False(ai.LensFL.enabled);
        Host.Run(0.5f);
        Assert.True(ai.LensFL.enabled && ai.LensRL.enabled);
        Assert.Equal(24, ai.WheelRR.motorTorque, 3);
        Assert.Equal(15, ai.WheelRR.brakeTorque);
        Host.Run(0.4f);
        Assert.False(ai.LensFL.enabled);

        ai.gameObject.SendMessage("OnTriggerExit", Hit("ArrowLigStart2"));
        Host.Run(0.8f);
        Assert.False(ai.LensFL.enabled || ai.LensRL.enabled);
    }

    [Fact]
    public void TrafficIsShownAndHiddenByTheDistanceToThePlayer()
    {
        // Worked distances: the far car starts at the origin, 120 from the player at z -120, and
        // must be shown after 1.1 seconds; with the player at -100 and the car at z 60 they are
        // 160 apart, and within 0.3 seconds it is hidden and returned to the origin.
        var player = Obj("MainCar").transform;
        player.position = new Vector3(0, 0, -120);
        var far = AiCar(new Vector3(0, 0, 100));
        far.gameObject.SetActive(false);
        var manager = Add<AICARM>("AICarManager");
        (manager.MainCar, manager.AICarObject) = (player, far.gameObject);
        // StopTruck and TruckBody both sit at the origin, so the truck body is expected hidden
        // with the player 120 away and shown at 100.
        var stopTruck = Add<StopTruckOnOff>("StopTruck");
        (stopTruck.MainCar, stopTruck.AICarBody) = (player, Obj("TruckBody"));
        var hidden = AiCar(new Vector3(0, 0, 20), new Vector3(20, 0, 20));
        hidden.gameObject.SetActive(false);
        var onOff = Add<AICarOnOff>("AICarOnOff");
        (onOff.AICarBody, onOff.imt7, onOff.pathGroup2) = (hidden.gameObject, hidden, Obj("Path").transform);
        // The waypoints are moved under pathGroup2, and after 1.1 seconds the car, started
        // inactive, is expected near z 4.4.
        hidden.path.ForEach(point => point.SetParent(onOff.pathGroup2));

        Host.Run(1.1f);
        Assert.True(far.gameObject.activeSelf);
        Assert.False(stopTruck.AICarBody.activeSelf);
        Assert.Equal(4.4f, hidden.transform.position.z, 1);

        player.position = new Vector3(0, 0, -100);
        far.transform.position = new Vector3(0, 0, 60);
        Host.Run(0.3f);
        Assert.False(far.gameObject.activeSelf);
        Assert.Equal(Vector3.zero, far.transform.position);
        Assert.True(stopTruck.AICarBody.activeSelf);

        // An AICarChk hit shows the hidden car; left at waypoint index 1, the exit hides it and
        // the gate keeps that index in its own currentPathObj.
        onOff.SendMessage("OnTriggerEnter", Hit("AICarChk"));
        Assert.True(hidden.gameObject.activeSelf);
        hidden.currentPathObj = 1;
        onOff.SendMessage("OnTriggerExit", Hit("AICarChk"));
        Assert.False(hidden.gameObject.activeSelf);
        Assert.Equal(1, onOff.currentPathObj);
    }

    [Fact]
    public void PathCarSteersToItsWaypointAndThePathIsDrawn()
    {
        // The path's children become car.path in order, and one step leaves both front wheels at
        // steer 9 toward the first waypoint (3, 0, 4) from the origin.
        var group = Add<PathScript>("Path");
        var first = Obj("Waypoint1", group.transform).transform;
        first.position = new Vector3(3, 0, 4);
        var second = Obj("Waypoint2", group.transform).transform;
        second.position = new Vector3(-4, 0, 8);
        var car = Add<AICarScript>("AICar");
        car.pathGroup = group.transform;
        car.wheelFL = Add<WheelCollider>("WheelFL", car.transform);
        car.wheelFR = Add<WheelCollider>("WheelFR", car.transform);
        Obj("Body", car.transform);

        Host.Step();
        Assert.Equal(new[] { first, second }, car.path);
        Assert.Equal(9, car.wheelFL.steerAngle, 3);
        Assert.Equal(car.wheelFL.steerAngle, car.wheelFR.steerAngle);
        // OnDrawGizmos is sent directly, and the gizmo log must then hold a line from the first
        // waypoint to the second and a 0.3 sphere at the second.
        group.SendMessage("OnDrawGizmos");
        Assert.Contains((first.position, second.position), Gizmos.lines);
        Assert.Contains((second.position, 0.3f), Gizmos.spheres);
    }

    [Fact]
    public void CrossingLightsAndGatesFollowTheTrainAndTheTrainReturns()
    {
        var crossing = Add<TrainMove>("Crossing");
        crossing.Train = Obj("Train");
        crossing.Train.transform.position = new Vector3(-140, 0, 0);
        crossing.TrainOriginPosition = Obj("TrainOrigin");
        crossing.Velocity = 500;
        (crossing.TrainUpLight, crossing.TrainLightLeft, crossing.TrainLightRight) = (Obj("Up"), Obj("Left"), Obj("Right"));
        (crossing.TrainUpLight2, crossing.TrainLightLeft2, crossing.TrainLightRight2) = (Obj("Up2"), Obj("Left2"), Obj("Right2"));
        // Left2 and Right2 are left on, so the first step must itself turn Right2 off while
        // keeping Left2 lit.
        foreach (var light in new[] { crossing.TrainUpLight, crossing.TrainLightLeft, crossing.TrainLightRight, crossing.TrainUpLight2 })
            light.SetActive(false);
        (crossing.anim, crossing.anim2) = (Add<Animator>("Gate"), Add<Animator>("Gate2"));

        // The first step lights both up lamps and the left pair and drops both gates; 0.6 seconds
        // later the left and right lamps have swapped.
        Host.Step();
        Assert.True(crossing.TrainUpLight.activeSelf && crossing.TrainUpLight2.activeSelf);
        Assert.True(crossing.TrainLightLeft.activeSelf && crossing.TrainLightLeft2.activeSelf);
        Assert.False(crossing.TrainLightRight.activeSelf || crossing.TrainLightRight2.activeSelf);
        Assert.Equal("RailGateDown", crossing.anim.state);
        Assert.Equal("RailGateDown", crossing.anim2.state);
        Host.Run(0.6f);
        Assert.False(crossing.TrainLightLeft.activeSelf);
        Assert.True(crossing.TrainLightRight.activeSelf);

        // By 1.5 seconds all lamps are off and both gates up; 1.5 seconds more bring the train
        // from x -140 to between -100 and 0 with the side lamps still off.
        Host.Run(0.9f);
        Assert.False(crossing.TrainUpLight.activeSelf || crossing.TrainLightLeft.activeSelf || crossing.TrainLightRight.activeSelf);
        Assert.Equal("RailGateUp", crossing.anim.state);
        Assert.Equal("RailGateUp", crossing.anim2.state);
        Host.Run(1.5f);
        Assert.InRange(crossing.Train.transform.position.x, -100, 0);
        Assert.False(crossing.TrainLightLeft.activeSelf || crossing.TrainLightRight.activeSelf);
    }

    [Fact]
    public void TrainAndPoliceHitsPushTheCar()
    {
        var body = Add<Rigidbody>("Car");
        body.mass = 1000;
        var train = Add<TrainAccident>("Train");
        train.MainCar = body;
        var police = Add<PoliceCollider>("Police");
        police.MainCar = body;
        // The train pushes the 1000 kg body on a hit of any tag, even Untagged; the police's AI
        // hit is checked against the train's values, which must stay unchanged, while its MainCar
        // hit gives (4.4, 22, 4.4) and spin (33, 33, 33).
        Host.Step();

        train.SendMessage("OnTriggerEnter", Hit("Untagged"));
        Assert.Equal(new Vector3(0.4f, 2, 0.4f), body.velocity);
        Assert.Equal(new Vector3(3, 3, 3), body.angularVelocity);
        police.SendMessage("OnTriggerEnter", Hit("AI"));
        Assert.Equal(new Vector3(0.4f, 2, 0.4f), body.velocity);
        police.SendMessage("OnTriggerEnter", Hit("MainCar"));
        Assert.Equal(new Vector3(4.4f, 22, 4.4f), body.velocity);
        Assert.Equal(new Vector3(33, 33, 33), body.angularVelocity);
    }

    [Fact]
    public void PacksAndPathsAreMovedToTheirMarks()
    {
        var cross = Add<CrossOnOff>("CrossOnOff");
        // Each mark sits at x on the x axis turned x degrees about y, so a copied position or
        // rotation shows which mark it came from.
        GameObject Mark(string name, float x)
        {
            var mark = Obj(name);
            mark.transform.position = new Vector3(x, 0, 0);
            mark.transform.rotation = Quaternion.Euler(0, x, 0);
            return mark;
        }
        (cross.CarPack_X_From, cross.CarPack_X_To) = (Obj("CarPack_X"), Mark("CarPack_X_To", 10));
        (cross.CarPack_R1_From, cross.CarPack_R1_To) = (Obj("CarPack_R1"), Mark("CarPack_R1_To", 20));
        (cross.CrossMain_4Way, cross.CrossOpenOn) = (Obj("CrossMain_4Way"), Mark("CrossOpenOn", 30));
        var mover = Add<CarMovePoint>("CarMovePoint");
        mover.Position = Mark("StartPoint", 40);
        Host.Step();

        // An AI hit leaves the X pack at the origin; the main car moves it to its mark with the
        // mark's rotation, moves the R1 pack to its mark with its identity rotation kept, and
        // moves the crossing to CrossOpenOn's position.
        cross.SendMessage("OnTriggerEnter", Hit("AI"));
        Assert.Equal(Vector3.zero, cross.CarPack_X_From.transform.position);
        var car = Hit("MainCar");
        cross.SendMessage("OnTriggerEnter", car);
        Assert.Equal(cross.CarPack_X_To.transform.rotation, cross.CarPack_X_From.transform.rotation);
        Assert.Equal(new Vector3(10, 0, 0), cross.CarPack_X_From.transform.position);
        Assert.True(cross.CarPack_X_From.activeSelf && cross.CarPack_R1_From.activeSelf);
        Assert.Equal(new Vector3(20, 0, 0), cross.CarPack_R1_From.transform.position);
        Assert.Equal(Quaternion.identity, cross.CarPack_R1_From.transform.rotation);
        Assert.Equal(new Vector3(30, 0, 0), cross.CrossMain_4Way.transform.position);
        // The same car collider's object is moved to StartPoint's position and rotation.
        mover.SendMessage("OnTriggerEnter", car);
        Assert.Equal(new Vector3(40, 0, 0), car.transform.position);
        Assert.Equal(mover.Position.transform.rotation, car.transform.rotation);
    }

    [Fact]
    public void RoundaboutPathsMoveOutWhileTheCarIsInsideAndComeBack()
    {
        var roundabout = Add<RoundaboutChk>("RoundaboutChk");
        var fields = typeof(RoundaboutChk).GetFields();
        // Every public field gets an object at x equal to its index, so each S path and its D
        // partner start apart; SetValue throws if any field is not a GameObject.
        for (int i = 0; i < fields.Length; i++)
        {
            var path = Obj(fields[i].Name);
            path.transform.position = new Vector3(i, 0, 0);
            fields[i].SetValue(roundabout, path);
        }
        // Start positions are kept before the trigger so the exit can be checked against them.
        var (y3, x8) = (roundabout.Ypath03S.transform.position, roundabout.Xpath08S.transform.position);
        Host.Step();

        roundabout.SendMessage("OnTriggerEnter", Hit());
        Assert.Equal(roundabout.Ypath03D.transform.position, roundabout.Ypath03S.transform.position);
        Assert.Equal(roundabout.Xpath08D.transform.position, roundabout.Xpath08S.transform.position);
        roundabout.SendMessage("OnTriggerExit", Hit());
        Assert.Equal(y3, roundabout.Ypath03S.transform.position);
        Assert.Equal(x8, roundabout.Xpath08S.transform.position);
    }

    // The pause panel with its buttons hidden, as the scene's canvas holds it.
    static Transform Panel(string name)
    {
        var panel = Obj(name).transform;
        // Every child starts inactive so a test can see which of them a gate turns on.
        foreach (var child in new[] { "menuback", "SummerBtn", "CityOnBtn", "CityOnBtn2", "CityHighWayBtn", "GinungOnBtn", "WaitText" })
            Obj(child, panel).SetActive(false);
        return panel;
    }

    /// <summary>
    /// Transform.Find returns null for a missing child, so a misspelt name throws instead of
    /// reading false.
    /// </summary>
    static bool Shown(Transform panel, string child) => panel.Find(child).gameObject.activeSelf;

    [Fact]
    public void LeavingTheCityPausesForTheMapChoiceAndTheChosenMapIsSpawnedAsTimeResumes()
    {
        Add<CityOnOff_Chk>("CityOnOff_Chk");
        var gate = Add<CrossOnOff2>("CrossOnOff2");
        (gate.CityOff, gate.sea, gate.Snow, gate.Snow2) = (Obj("City"), Obj("Sea"), Obj("Snow"), Obj("Snow2"));
        var person = Panel("Panel_Person");
        gate.Panel_Person = person.gameObject;
        gate.Panel_Person.SetActive(false);
        var panel = Panel("Panel");
        Host.Step();
        // One step after start-up a CityOnOff(Clone) is expected in the scene; the gates below
        // remove it and spawn it again.
        Assert.NotNull(GameObject.Find("CityOnOff(Clone)"));

        // With Panel_Person inactive the first exit opens the choice on Panel: the game pauses at
        // time scale 0 with audio paused, the city clone goes and City and Sea go off.
        gate.SendMessage("OnTriggerExit", Hit());
        Assert.True(Shown(panel, "menuback") && Shown(panel, "SummerBtn") && Shown(panel, "WaitText"));
        Assert.False(Shown(panel, "CityOnBtn"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Null(GameObject.Find("CityOnOff(Clone)"));
        Assert.False(gate.CityOff.activeSelf || gate.sea.activeSelf);

        // Choosing summer spawns SummerM(Clone) as Mountain, hides the choice and resumes time and
        // audio.
        gate.SummerM();
        Assert.Equal("SummerM(Clone)", gate.Mountain.name);
        Assert.False(Shown(panel, "menuback") || Shown(panel, "SummerBtn") || Shown(panel, "WaitText"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);

        // The next exit, with the mountain loaded, offers the city instead: Mountain is destroyed
        // and City and Sea come back, and CityOn spawns the city clone again.
        gate.SendMessage("OnTriggerExit", Hit());
        Assert.True(Shown(panel, "CityOnBtn"));
        Assert.Equal(0, Time.timeScale);
        // == rather than Assert.Null, so a destroyed Mountain counts as null through
        // UnityEngine.Object's equality.
        Assert.True(gate.Mountain == null);
        Assert.True(gate.CityOff.activeSelf && gate.sea.activeSelf);
        gate.CityOn();
        Assert.NotNull(GameObject.Find("CityOnOff(Clone)"));
        Assert.False(Shown(panel, "CityOnBtn") || Shown(panel, "WaitText"));
        Assert.Equal(1, Time.timeScale);

        // On foot the choice is offered on the person panel, and winter closes it there.
        gate.Panel_Person.SetActive(true);
        gate.SendMessage("OnTriggerExit", Hit());
        Assert.True(Shown(person, "SummerBtn"));
        gate.WinterM();
        Assert.Equal("WinterM(Clone)", gate.Mountain.name);
        Assert.False(Shown(person, "menuback") || Shown(person, "SummerBtn") || Shown(person, "WaitText"));
        Assert.Equal(1, Time.timeScale);
    }

    // On foot the person panel pauses; the city and the function-test ground replace each other.
    [Fact]
    public void GroundGateSwapsTheCityAndTheGroundThroughThePersonPanel()
    {
        Add<CityOnOff_Chk>("CityOnOff_Chk");
        var gate = Add<GinungMapOnOff>("GinungMapOnOff");
        gate.CityOff = Obj("City");
        var panel = Panel("Panel_Person");
        gate.Panel_Person = panel.gameObject;
        Host.Step();

        // Here hits are tagged FreeJuhang; the first exit offers GinungOnBtn, GinungOn spawns
        // GinungMap(Clone) as GinungOnOff and removes the city, and the next exit offers
        // CityOnBtn2 so CityOn can undo it all.
        gate.SendMessage("OnTriggerExit", Hit("FreeJuhang"));
        Assert.True(Shown(panel, "GinungOnBtn") && Shown(panel, "WaitText"));
        Assert.Equal(0, Time.timeScale);
        gate.GinungOn();
        Assert.Equal("GinungMap(Clone)", gate.GinungOnOff.name);
        Assert.Null(GameObject.Find("CityOnOff(Clone)"));
        Assert.False(gate.CityOff.activeSelf || Shown(panel, "GinungOnBtn") || Shown(panel, "WaitText"));
        Assert.Equal(1, Time.timeScale);

        gate.SendMessage("OnTriggerExit", Hit("FreeJuhang"));
        Assert.True(Shown(panel, "CityOnBtn2"));
        gate.CityOn();
        Assert.True(gate.GinungOnOff == null);
        Assert.NotNull(GameObject.Find("CityOnOff(Clone)"));
        Assert.True(gate.CityOff.activeSelf);
        Assert.False(Shown(panel, "CityOnBtn2") || AudioListener.pause);
    }

    // The city-way gate offers the highway when the city is on and the city when it is off.
    [Fact]
    public void CityWayGateOffersTheMapThatIsNotLoaded()
    {
        var gate = Add<CrossOnOff_CityWay>("CrossOnOff_CityWay");
        gate.CityOff = Obj("City");
        gate.Panel_Person = Obj("Panel_Person");
        gate.Panel_Person.SetActive(false);
        var panel = Panel("Panel");
        Host.Step();

        // With City active and Panel_Person inactive, the exit offers the highway and turns City
        // off; CityHighWay spawns CityHighWay(Clone) as Mountain and resumes time, and the next
        // exit offers the city, destroys Mountain and turns City on.
        gate.SendMessage("OnTriggerExit", Hit());
        Assert.True(Shown(panel, "CityHighWayBtn"));
        Assert.False(Shown(panel, "CityOnBtn") || gate.CityOff.activeSelf);
        gate.CityHighWay();
        Assert.Equal("CityHighWay(Clone)", gate.Mountain.name);
        Assert.False(Shown(panel, "CityHighWayBtn"));
        Assert.Equal(1, Time.timeScale);

        gate.SendMessage("OnTriggerExit", Hit());
        Assert.True(Shown(panel, "CityOnBtn"));
        Assert.True(gate.Mountain == null);
        Assert.True(gate.CityOff.activeSelf);
    }

    // The smaller switches: city back on entry, beach for sea, the truck's horse, the sign, the loading car.
    [Fact]
    public void SceneryTriggersSwapWhatTheCarSees()
    {
        // carnum 1 is saved before the first step, after which a CarLoading(Clone) must stand at
        // the CarLoading's own position.
        PlayerPrefs.SetInt("carnum", 1);
        var reenter = Add<CrossOnOff3>("CrossOnOff3");
        reenter.CityOff = Obj("City");
        reenter.CityOff.SetActive(false);
        var beach = Add<BeachChk>("BeachChk");
        (beach.BeachSet, beach.Sea) = (Obj("BeachSet"), Obj("Sea"));
        beach.BeachSet.SetActive(false);
        var horse = Add<HorseEnter>("HorseEnter");
        (horse.Horse_Truck, horse.Horse_Island) = (Obj("Horse_Truck"), Obj("Horse_Island"));
        horse.Horse_Truck.SetActive(false);
        var end = Add<endcitycollider>("endcitycollider");
        end.UpC = Add<MeshRenderer>("UpC");
        var loading = Add<CarLoading>("CarLoading");
        loading.transform.position = new Vector3(5, 0, 5);
        Host.Step();
        Assert.Equal(new Vector3(5, 0, 5), GameObject.Find("CarLoading(Clone)").transform.position);

        var car = Hit();
        // One MainCar collider enters all four triggers; only the beach and end triggers are then
        // exited.
        foreach (var trigger in new Component[] { reenter, beach, horse, end })
            trigger.SendMessage("OnTriggerEnter", car);
        Assert.True(reenter.CityOff.activeSelf);
        Assert.True(beach.BeachSet.activeSelf && horse.Horse_Truck.activeSelf);
        Assert.False(beach.Sea.activeSelf || horse.Horse_Island.activeSelf || end.UpC.enabled);
        beach.SendMessage("OnTriggerExit", car);
        end.SendMessage("OnTriggerExit", car);
        Assert.True(beach.Sea.activeSelf && end.UpC.enabled);
        Assert.False(beach.BeachSet.activeSelf);
    }

    [Fact]
    public void PauseStopStopsTime()
    {
        var pause = Add<n>("PauseButton");
        var smoke = Add<DestroyTimerScript>("Smoke");
        // A destroyAfter of 0.1 seconds is far shorter than the one-second run, so the smoke's
        // survival shows whether time advanced; != uses UnityEngine.Object's equality, under which
        // a destroyed object equals null.
        smoke.destroyAfter = 0.1f;
        Host.Step();
        pause.PauseStop();
        Host.Run(1);
        Assert.Equal(0, Time.timeScale);
        Assert.True(smoke != null);
    }
}
