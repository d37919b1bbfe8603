// The engine's part of the start: builds the road test's opening scene in code from the game's own
// classes, as the scene file would hold them, and plays the physics in its plainest form.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds every part of the built scene so Program and the physics and trigger steps can reach them;
/// Build fills all of these fields.
/// </summary>
public class RoadTestScene
{
    public GameObject Car;
    public CarControleScriptAndroid Control;
    public Rigidbody Body;
    public Collider CarCollider;
    public GearSwich Panel;
    public SteeringWheel Wheel;
    public virtualjoystick Shifter;
    public SceneJuhang Juhang;
    public SignLightAniILBAN Light;
    public StartCol StartLine;
    public StopLinecolliderIlban StopLine;
    public End_Charo EndLine;

    // The car number picks the car, as the garage saved it.
    public static RoadTestScene Build(int carnum)
    {
        // Written before any component exists, and Host wakes components only on the next Step, so
        // a component that reads carnum when woken sees this number.
        PlayerPrefs.SetInt("carnum", carnum);
        var s = new RoadTestScene();

        s.Car = new GameObject("Car") { tag = "MainCar" };
        s.Body = s.Car.AddComponent<Rigidbody>();
        // Physics divides every force by this mass: two rear wheels at 150 N·m each on the 0.3 m
        // radius give 1000 N, so 2 m/s², or 0.04 m/s more speed per 0.02 s frame.
        s.Body.mass = 500;
        // Triggers hands this collider to the lines as the argument of their OnTriggerEnter and
        // OnTriggerExit messages.
        s.CarCollider = s.Car.AddComponent<BoxCollider>();
        s.Car.AddComponent<AudioSource>().loop = true;
        s.Control = s.Car.AddComponent<CarControleScriptAndroid>();
        // The wheels sit 0.8 m either side of the car's centre and 1.3 m ahead of or behind it;
        // Physics takes the rear-left wheel's radius for all four.
        s.Control.wheelFL = WheelOn(s.Car, "WheelFL", -0.8f, 1.3f);
        s.Control.wheelFR = WheelOn(s.Car, "WheelFR", 0.8f, 1.3f);
        s.Control.wheelRL = WheelOn(s.Car, "WheelRL", -0.8f, -1.3f);
        s.Control.wheelRR = WheelOn(s.Car, "WheelRR", 0.8f, -1.3f);
        s.Control.gearRatio = new[] { 20, 50, 80, 110, 150, 200 };

        var canvas = new GameObject("Canvas", typeof(RectTransform));
        s.Panel = Ui<GearSwich>(canvas, "GearSwich");
        s.Panel.slider = Ui<Slider>(canvas, "GearLever");
        s.Panel.helptext = Ui<Text>(canvas, "HelpText");
        s.Panel.HelpTextAni = s.Panel.helptext.gameObject.AddComponent<Animator>();
        s.Panel.imt = s.Control;
        s.Wheel = Ui<SteeringWheel>(canvas, "SteeringWheel");
        s.Wheel.gameObject.AddComponent<Image>();
        // SteeringWheel measures pointer angles around this rect position, so pointer events for a
        // turn must be placed around (200, 200).
        s.Wheel.transform.position = new Vector3(200, 200, 0);
        s.Shifter = Ui<virtualjoystick>(canvas, "GearStick");
        s.Shifter.gameObject.AddComponent<Image>();
        s.Shifter.joystickImg = Ui<Image>(s.Shifter.gameObject, "Knob");
        s.Shifter.AutoSlider = s.Panel.slider;

        // imt3 is left unset here; SceneJuhang.Main, called by Host on the first step, fills it
        // through FindObjectOfType, which finds this panel.
        s.Juhang = new GameObject("SceneJuhang").AddComponent<SceneJuhang>();
        s.Juhang.Navi2Panel = Ui<Image>(canvas, "Navi2").gameObject;
        s.Light = new GameObject("TrafficLight").AddComponent<SignLightAniILBAN>();
        // SignLightAni.OnEnable writes the first phase to this renderer's material, so the
        // renderer must be set before the first step.
        s.Light.WalkR = s.Light.gameObject.AddComponent<MeshRenderer>();

        s.Control.imt2 = s.Panel;
        s.Control.imt3 = s.Wheel;
        s.Control.imt4 = s.Juhang;
        s.Control.imt6 = s.Shifter;
        s.Control.rb = s.Body;

        // The lines sit at z 3, 60 and 120; Triggers fires half a metre either side, so StartLine
        // gets Enter as the car's z passes 2.5 and Exit as it passes 3.5.
        s.StartLine = Line<StartCol>("StartLine", 3);
        s.StartLine.imt4 = s.Juhang;
        s.StartLine.imt3 = s.Panel;
        s.StartLine.imt = s.Control;
        s.StopLine = Line<StopLinecolliderIlban>("StopLine", 60);
        s.StopLine.InColl = 21;
        s.StopLine.imt4 = s.Juhang;
        s.StopLine.imt3 = s.Panel;
        s.StopLine.imtS = s.Light;
        s.EndLine = Line<End_Charo>("EndLine", 120);

        // The car's art, lights, sounds, buttons and the panel's pointers and sounds: blank placeholders.
        FillBlanks(s.Control);
        FillBlanks(s.Panel);
        // Must follow FillBlanks, because FillBlanks is what creates the panel's carenginAudio
        // source.
        s.Panel.carenginAudio.clipLength = 2;
        return s;
    }

    /// <summary>
    /// Each wheel is its own child object of the car, placed in the car's local space at a height
    /// of 0.3 m.
    /// </summary>
    static WheelCollider WheelOn(GameObject car, string name, float x, float z)
    {
        var w = new GameObject(name).AddComponent<WheelCollider>();
        w.transform.SetParent(car.transform, false);
        w.transform.localPosition = new Vector3(x, 0.3f, z);
        w.radius = 0.3f;
        return w;
    }

    /// <summary>
    /// Makes a UI child object with a RectTransform under the given parent and returns its one
    /// added component of type T.
    /// </summary>
    static T Ui<T>(GameObject parent, string name) where T : Component
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    // A trigger line across the road at z, one metre deep.
    static T Line<T>(string name, float z) where T : Component
    {
        // Triggers ignores this box and uses only the line's z position with a fixed half metre
        // either side, so resizing the box does not change when the messages arrive.
        var go = new GameObject(name);
        go.transform.position = new Vector3(0, 0, z);
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(20, 4, 1);
        box.isTrigger = true;
        return go.AddComponent<T>();
    }

    // What the inspector would hold for everything not built above.
    static void FillBlanks(Component owner)
    {
        // Build runs this after its own wiring, so on the panel only the pointers, GearMessage and
        // the audio sources are still null and get filled; slider, helptext, HelpTextAni and imt
        // keep the built parts.
        foreach (var f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // Skips fields that are not Unity objects, such as the ints and floats, and any field
            // that already holds an object.
            if (!typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || (UnityEngine.Object)f.GetValue(owner) != null)
                continue;
            UnityEngine.Object blank;
            // For example, GearSwich.pointer3 gets a new GameObject named pointer3, and gamjum
            // gets an AudioSource on a new object named gamjum; any other Unity object type is
            // made through its parameterless constructor.
            if (f.FieldType == typeof(GameObject))
                blank = new GameObject(f.Name);
            else if (f.FieldType == typeof(Transform))
                blank = new GameObject(f.Name).transform;
            else if (typeof(Component).IsAssignableFrom(f.FieldType))
                blank = new GameObject(f.Name).AddComponent(f.FieldType);
            else
                blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
            f.SetValue(owner, blank);
        }
    }

    // The physics in its plainest form: the rear wheels' motor torque drives the car, the brakes
    // hold it, the wheels turn with its speed, and it moves along its heading.
    public void Physics(float dt)
    {
        var c = Control;
        float speed = Vector3.Dot(Body.velocity, Car.transform.forward);
        float drive = (c.wheelRL.motorTorque + c.wheelRR.motorTorque) / c.wheelRL.radius;
        // The braking force comes from all four wheels, but the drive comes only from the rear
        // pair.
        float brake = (c.wheelFL.brakeTorque + c.wheelFR.brakeTorque + c.wheelRL.brakeTorque + c.wheelRR.brakeTorque) / c.wheelRL.radius;
        speed += drive / Body.mass * dt;
        float stop = brake / Body.mass * dt;
        // Braking slows the car toward zero but never reverses it: with a speed of 0.03 m/s and a
        // stop of 0.05 m/s the result is 0, and with 1.00 m/s it is 0.95.
        speed = Math.Abs(speed) <= stop ? 0 : speed - Math.Sign(speed) * stop;
        Body.velocity = Car.transform.forward * speed;
        // The position moves by the new velocity times dt, so a change in speed shows up in the
        // distance of the same frame.
        Car.transform.position += Body.velocity * dt;
        // Gives the wheel's turns per minute for this road speed: at 10 m/s with a 0.3 m radius,
        // 10 / (2π · 0.3) · 60 ≈ 318.
        float rpm = speed / (2 * (float)Math.PI * c.wheelRL.radius) * 60;
        // All four wheels get the same value, and a negative speed gives a negative rpm.
        c.wheelFL.rpm = c.wheelFR.rpm = c.wheelRL.rpm = c.wheelRR.rpm = rpm;
    }

    // Delivers OnTriggerEnter and OnTriggerExit as the car's front crosses each line.
    public void Triggers(float zBefore, float zAfter)
    {
        // Program passes the car's z before and after Physics, so each line sees the whole move of
        // one frame.
        foreach (var line in new Component[] { StartLine, StopLine, EndLine })
        {
            float near = line.transform.position.z - 0.5f, far = line.transform.position.z + 0.5f;
            // Only forward crossings count, so driving back over a line sends nothing. A move from
            // 2.4 to 3.6 in one frame crosses both edges of StartLine, so that line gets Enter and
            // then Exit in the same call.
            if (zBefore < near && zAfter >= near)
                line.SendMessage("OnTriggerEnter", CarCollider);
            if (zBefore < far && zAfter >= far)
                line.SendMessage("OnTriggerExit", CarCollider);
        }
    }
}
