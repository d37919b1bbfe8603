/*
 * Checks the touch controls and car add-ons on the stubbed engine: the gear shifter pad, three
 * nitro scripts that set a CarControleScriptAndroid's NitroChk, maxTorque and topSpeed, and door,
 * roof, trunk and police-light buttons that play Animators and swap icon sprites. Objects come
 * from the Scene helpers, private inspector fields are filled through SetField, and buttons are
 * pressed by sending their method names with SendMessage. The shared On and Off sprites let each
 * test tell which icon was set with Assert.Same, and cooldowns are checked by running the host
 * just short of and just past them.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ControlsAndCarPartsTests : Scene
{
    /// <summary>
    /// Two distinct sprites, compared only by identity.
    /// </summary>
    static readonly Sprite On = new Sprite(), Off = new Sprite();

    // The gear pad: a 200 x 200 background pivoted at its lower left corner, placed at (500, 100) on screen.
    static virtualjoystick Shifter()
    {
        var bg = Add<Image>("GearPad");
        bg.rectTransform.pivot = Vector2.zero;
        bg.rectTransform.sizeDelta = new Vector2(200, 200);
        // Pivot (0, 0), size 200 and position (500, 100) put the pad's centre at (600, 200) with a
        // half-size of 100, the numbers At uses.
        bg.rectTransform.anchoredPosition = new Vector2(500, 100);
        var stick = bg.gameObject.AddComponent<virtualjoystick>();
        stick.joystickImg = Add<Image>("Knob", bg.transform);
        stick.AutoSlider = Add<Slider>("AutoSlider");
        // One frame runs before the stick is returned, so its first-frame set-up has happened
        // before any drag.
        Host.Step();
        return stick;
    }

    // The pointer at x (left -1 to right 1) and z (bottom -1 to top 1) across the pad, in screen space.
    static PointerEventData At(float x, float z) => new PointerEventData { position = new Vector2(600 + x * 100, 200 + z * 100) };

    // Gear shifter.
    [Fact]
    public void DragPicksTheGearAndReleaseSnapsTheKnobAndSetsTheAutoLever()
    {
        var stick = Shifter();
        var knob = stick.joystickImg.rectTransform;

        stick.OnDrag(At(0, 0.9f));
        // At(0, 0.9) is screen point (600, 290), near the top middle, which selects gear 3.
        Assert.Equal(3, stick.GearNum);
        stick.OnPointerUp(At(0, 0.9f));
        // Releasing snaps the knob 80 from the centre on each axis it was pushed along and sets
        // the auto lever: 3 after gear 3, 2 in neutral, 1 after gear 6.
        Assert.Equal(new Vector2(0, 80), knob.anchoredPosition);
        Assert.Equal(3, stick.AutoSlider.value);

        stick.OnDrag(At(0.3f, 0));
        // 30 px right of centre on the middle row is still neutral, gear 0.
        Assert.Equal(0, stick.GearNum);
        stick.OnPointerUp(At(0.3f, 0));
        Assert.Equal(Vector2.zero, knob.anchoredPosition);
        Assert.Equal(2, stick.AutoSlider.value);

        stick.OnDrag(At(0.9f, -0.9f));
        Assert.Equal(6, stick.GearNum);
        stick.OnPointerUp(At(0.9f, -0.9f));
        Assert.Equal(new Vector2(80, -80), knob.anchoredPosition);
        Assert.Equal(1, stick.AutoSlider.value);
    }

    // Gear shifter.
    [Fact]
    public void AGearAcrossTheRowIsReachedOnlyThroughNeutral()
    {
        var stick = Shifter();
        stick.OnDrag(At(0, 0.9f));
        // Sliding right along the top row from gear 3 keeps gear 3 and holds the knob's x at 0.
        stick.OnDrag(At(0.9f, 0.9f));
        Assert.Equal(3, stick.GearNum);
        Assert.Equal(0, stick.joystickImg.rectTransform.anchoredPosition.x);

        // Dropping to the middle row first lets the same move up on the right reach gear 5.
        stick.OnDrag(At(0.9f, 0));
        stick.OnDrag(At(0.9f, 0.9f));
        Assert.Equal(5, stick.GearNum);
    }

    // Nitro.
    [Fact]
    public void NitroButtonRaisesAndRestoresTheCarsTorqueAndTopSpeed()
    {
        var car = Add<CarControleScriptAndroid>("MainCar");
        var nitro = Add<NitroChk>("NitroButton");
        nitro.imt = car;

        nitro.SendMessage("NitroChkUp");
        // Each nitro script writes its own pair: with the same fresh car, this one sets torque and
        // top speed to 800 and 1000 and then 200 and 400, the Camaro key 1100/1200 and 500/600,
        // the Veneno effect 850/1050 and 700/900; no frame runs between message and check.
        Assert.Equal((1, 800f, 1000f), (car.NitroChk, car.maxTorque, car.topSpeed));
        nitro.SendMessage("NitroChkDown");
        Assert.Equal((0, 200f, 400f), (car.NitroChk, car.maxTorque, car.topSpeed));
    }

    // Nitro.
    [Fact]
    public void NitroKeyTogglesNitroAndItsIcon()
    {
        var car = Add<CarControleScriptAndroid>("MainCar");
        var nitro = Add<NitroChkCamaro>("NitroKey");
        nitro.imt = car;
        nitro.keyobject = Add<Image>("KeyIcon");
        (nitro.keyon, nitro.keyoff) = (On, Off);

        // The same message toggles: the first call turns nitro on with the On icon, the second
        // turns it off with Off.
        nitro.SendMessage("NitroChk");
        Assert.Equal((1, 1100f, 1200f), (car.NitroChk, car.maxTorque, car.topSpeed));
        Assert.Same(On, nitro.keyobject.sprite);
        nitro.SendMessage("NitroChk");
        Assert.Equal((0, 500f, 600f), (car.NitroChk, car.maxTorque, car.topSpeed));
        Assert.Same(Off, nitro.keyobject.sprite);
    }

    // Nitro.
    [Fact]
    public void NitroObjectSwitchesTheCarWhenActivatedAndDeactivated()
    {
        var car = Add<CarControleScriptAndroid>("MainCar");
        car.enabled = false; // only the target of the switch here: the car's own frame is tested with driving
        var nitro = Add<NitroChkVeneno>("NitroEffect");
        nitro.imt = car;
        nitro.gameObject.SetActive(false);
        // The object is made inactive and a frame is run first, so the activation below is a
        // change from off.
        Host.Step();

        // Activating and deactivating the object switch the car at once, with no frame in between.
        nitro.gameObject.SetActive(true);
        Assert.Equal((1, 850f, 1050f), (car.NitroChk, car.maxTorque, car.topSpeed));
        nitro.gameObject.SetActive(false);
        Assert.Equal((0, 700f, 900f), (car.NitroChk, car.maxTorque, car.topSpeed));
    }

    // A door-like button as the inspector sets it: its on/off sprites, its icon and the person-view icon.
    static T Part<T>(string name) where T : MonoBehaviour
    {
        var part = Add<T>(name);
        // Every type passed here needs fields named Dooron, Dooroff, Doorobject and Doorobject2;
        // all parts share the On and Off sprites.
        SetField(part, "Dooron", On);
        SetField(part, "Dooroff", Off);
        SetField(part, "Doorobject", Add<Image>(name + "Icon"));
        SetField(part, "Doorobject2", Add<Image>(name + "PersonIcon"));
        return part;
    }

    // Doors, roofs, spoilers, lights.
    [Fact]
    public void DoorButtonPlaysTheDoorSwapsTheIconAndIgnoresPressesDuringTheCooldown()
    {
        var door = Part<AvenDoorL>("DoorButton");
        door.anim = Add<Animator>("Door");
        door.DoorobjectPerson = Obj("PersonView");
        door.DoorobjectPerson.SetActive(false);
        Host.Step();

        // The first press plays the opening animation and shows the On icon; a press at 1.9 s is
        // ignored, leaving one play.
        door.SendMessage("Door");
        Assert.Equal("AvendoorL_Down", door.anim.state);
        Assert.Same(On, door.Doorobject.sprite);
        Host.Run(1.9f);
        door.SendMessage("Door");
        Assert.Equal(1, door.anim.playCount);

        // At 2.1 s the cooldown is over; with the person view active, the press plays the closing
        // animation and sets the person-view icon to Off, leaving the main icon at On.
        Host.Run(0.2f);
        door.DoorobjectPerson.SetActive(true);
        door.SendMessage("Door");
        Assert.Equal("AvendoorL_Up", door.anim.state);
        Assert.Same(Off, door.Doorobject2.sprite);
        Assert.Same(On, door.Doorobject.sprite);
    }

    // Doors, roofs, spoilers, lights.
    [Fact]
    public void RoofOpensTheWindowsWithItAndClosesThemBeforeItUnlocks()
    {
        var window = Part<CamaroWindow>("WindowButton");
        (window.anim1, window.anim2, window.anim3) = (Add<Animator>("Window1"), Add<Animator>("Window2"), Add<Animator>("Window3"));
        var roof = Part<CamaroOpenCar>("RoofButton");
        (roof.anim1, roof.anim2, roof.anim3) = (Add<Animator>("Roof1"), Add<Animator>("Roof2"), Add<Animator>("Roof3"));
        roof.imt = window;
        Host.Step();

        // Opening the roof also opens the first window, both animations playing forward at speed
        // 1.
        roof.SendMessage("OpenCar");
        Assert.Equal(("CamaroOpen1", 1f), (roof.anim2.state, roof.anim2.GetFloat("speed")));
        Assert.Equal(("CamaroWindow11", 1f), (window.anim1.state, window.anim1.GetFloat("speed")));
        Assert.Same(On, roof.Doorobject.sprite);

        // A press at 12.4 s is ignored; by 12.6 s the roof animation is paused at speed 0 and a
        // press is taken, playing it backwards at speed -1 with the Off icon.
        Host.Run(12.4f);
        roof.SendMessage("OpenCar");
        Assert.Equal(1, roof.anim2.playCount);
        Host.Run(0.2f);
        Assert.Equal(0, roof.anim2.GetFloat("speed"));
        roof.SendMessage("OpenCar");
        Assert.Equal(-1, roof.anim2.GetFloat("speed"));
        Assert.Same(Off, roof.Doorobject.sprite);

        // The window stays open (DoorChk 1) 10.4 s after the closing press and is closed by 10.6 s
        // with its animation reversed, so the windows follow the roof down.
        Host.Run(10.4f);
        Assert.Equal(1, window.DoorChk);
        Host.Run(0.2f);
        Assert.Equal(0, window.DoorChk);
        Assert.Equal(-1, window.anim1.GetFloat("speed"));
    }

    // Doors, roofs, spoilers, lights.
    [Fact]
    public void TrunkLocksPressesOutForFiveSeconds()
    {
        var trunk = Part<G70Trunk>("TrunkButton");
        trunk.anim = Add<Animator>("Trunk");
        trunk.DoorobjectPerson = Obj("PersonView");
        Host.Step();

        trunk.SendMessage("Door");
        // Presses are ignored until 5 s have passed: at 4.9 s the trunk stays open, at 5.1 s it
        // closes and both icons show Off.
        Host.Run(4.9f);
        trunk.SendMessage("Door");
        Assert.Equal("G70_TrunkOpne", trunk.anim.state);
        Host.Run(0.2f);
        trunk.SendMessage("Door");
        Assert.Equal("G70_TrunkClose", trunk.anim.state);
        Assert.Same(Off, trunk.Doorobject.sprite);
        Assert.Same(Off, trunk.Doorobject2.sprite);
    }

    // Doors, roofs, spoilers, lights.
    [Fact]
    public void PoliceLightButtonSwitchesTheLightsAndTheIcon()
    {
        var police = Add<VenenoPolice>("PoliceButton");
        police.Lobject = Obj("PoliceLights");
        police.Lobject.SetActive(false);
        police.Lightobject = Add<Image>("LightIcon");
        (police.Lighton, police.Lightoff) = (On, Off);
        Host.Step();

        // Each Light message flips the lights object and its icon together, starting from lights
        // off.
        police.SendMessage("Light");
        Assert.True(police.Lobject.activeSelf);
        Assert.Same(On, police.Lightobject.sprite);
        police.SendMessage("Light");
        Assert.False(police.Lobject.activeSelf);
        Assert.Same(Off, police.Lightobject.sprite);
    }
}
