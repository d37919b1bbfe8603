/*
 * Checks the garage's DemoManager against a scene built by Garage: restoring the car and colour
 * saved in PlayerPrefs, cycling the 19 cars with wrap-around, the gift-car lock, repainting,
 * saving the choice, and passing the menu camera between cameraMoveTest and MouseOrbit. Garage
 * writes both PlayerPrefs keys before building and steps once, so each test starts from the car
 * and colour it asks for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : Scene
{
    /// <summary>
    /// Kept so the camera test can measure distances from the same stand that both camera scripts
    /// target.
    /// </summary>
    Transform stand;

    // The garage scene: every menu and button object, 19 cars on a stand (each with a painted "body";
    // car 11 also with its spoiler and two doors painted in the second of their two materials), ten
    // colour buttons whose green is the palette CarSelectok reads back, and the menu camera that
    // carries both the moving menu camera and the orbit (off until a car is being picked).
    DemoManager Garage(int car, int colour)
    {
        PlayerPrefs.SetInt("carnum", car);
        PlayerPrefs.SetInt("carcolnum", colour);
        var dm = Add<DemoManager>("DemoManager");
        // Only GameObject fields are filled here, each with an object of its own name; the sound,
        // buttons, cars and camera scripts are set below.
        foreach (var f in typeof(DemoManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(dm, Obj(f.Name));
        dm.ButtonSound = dm.gameObject.AddComponent<AudioSource>();
        // All ten greens differ while red and blue stay 0.5, so an equal colour points to exactly
        // one button.
        float[] green = { 0.8235f, 0.1415f, 0.7255f, 0.45f, 0.074f, 0.395f, 0.6155f, 0.1565f, 0f, 1f };
        dm.colorButtons = green.Select((g, i) => { var b = Add<Image>("Color" + i); b.color = new Color(0.5f, g, 0.5f); return b; }).ToArray();
        stand = Obj("CarStand").transform;
        // Each car's paint sits on a child named body, the path Body looks up.
        dm.sportsCars = Enumerable.Range(0, 19).Select(i => { var c = Obj("Car" + i, stand); Add<MeshRenderer>("body", c.transform); return c; }).ToArray();
        var ferrari = dm.sportsCars[11].transform;
        Add<MeshRenderer>("Laferrari_Spoiler", ferrari);
        foreach (var (hinge, door) in new[] { ("LaFeDoorL", "Door_L"), ("LaFeDoorR", "Door_R") })
            Add<MeshRenderer>(door, Obj(hinge, ferrari).transform).materials = new[] { new Material(), new Material() };
        dm.maincamera.transform.position = new Vector3(0, 2, -6);
        dm.cameramovetest = dm.maincamera.AddComponent<cameraMoveTest>();
        dm.cameramovetest.target = stand;
        // Both fields hold the same orbit component; the camera test reads distance through one
        // and enabled through the other.
        dm.MouseOrbit = dm.mouseorbit = dm.maincamera.AddComponent<MouseOrbit>();
        dm.mouseorbit.target = stand;
        dm.mouseorbit.enabled = false;
        Host.Step();
        return dm;
    }

    static Color Body(DemoManager dm, int car) => dm.sportsCars[car].transform.Find("body").GetComponent<MeshRenderer>().materials[0].color;

    [Fact]
    public void GarageRestoresTheSavedCarCyclesLocksAGiftCarPaintsAndSavesTheChoice()
    {
        var dm = Garage(4, 3);
        Assert.Equal(new[] { dm.sportsCars[4] }, dm.sportsCars.Where(c => c.activeSelf));
        Assert.Equal(dm.colorButtons[3].color, Body(dm, 4));

        dm.showNextCar();
        Assert.Equal(new[] { dm.sportsCars[5] }, dm.sportsCars.Where(c => c.activeSelf));
        Assert.False(dm.CarSelectOkBtn.activeSelf);
        Assert.True(dm.GiftCarText.activeSelf);
        dm.YoutubeGo();
        Assert.Equal(new[] { "https://youtu.be/exampleVideo05" }, Application.openedURLs);

        // Six steps back from car 5 wrap past 0: 4, 3, 2, 1, 0, 18; one step forward then wraps to
        // 0, whose select button shows.
        for (int i = 0; i < 6; i++)
            dm.showPreviousCar();
        Assert.Equal(18, dm.index);
        dm.showNextCar();
        Assert.Equal(new[] { dm.sportsCars[0] }, dm.sportsCars.Where(c => c.activeSelf));
        Assert.True(dm.CarSelectOkBtn.activeSelf);

        dm.changeColor(6);
        Assert.Equal(dm.colorButtons[6].color, Body(dm, 0));
        dm.CarSelectok();
        Assert.Equal(0, PlayerPrefs.GetInt("carnum"));
        Assert.Equal(6, PlayerPrefs.GetInt("carcolnum"));
    }

    // The LaFerrari's doors carry their paint in their second material.
    [Fact]
    public void GaragePaintsTheSavedLaFerrarisDoorsInTheirSecondMaterial()
    {
        var dm = Garage(11, 2);
        Color Door(string path) => dm.sportsCars[11].transform.Find(path).GetComponent<MeshRenderer>().materials[1].color;
        Assert.Equal(dm.colorButtons[2].color, Door("LaFeDoorL/Door_L"));
        Assert.Equal(dm.colorButtons[2].color, Door("LaFeDoorR/Door_R"));

        dm.changeColor(7);
        Assert.Equal(dm.colorButtons[7].color, Door("LaFeDoorL/Door_L"));
        Assert.Equal(dm.colorButtons[7].color, Door("LaFeDoorR/Door_R"));
    }

    [Fact]
    public void CarSelectHandsTheCameraToTheOrbitAndCarSelectokHandsItBack()
    {
        var dm = Garage(2, 0);
        var cam = dm.maincamera.transform;
        // Read by reflection as the position the camera must hold once the orbit has taken over.
        var camPos = (Vector3)GetField(dm, "CamPos");

        dm.CarSelect();
        Host.Step(1f);
        Assert.False(dm.cameramovetest.enabled);
        Assert.True(dm.mouseorbit.enabled);
        Assert.Equal(camPos, cam.position);

        // A further Host.Step(1f) lets the orbit settle 8 from the stand; one step with the left
        // button down and Mouse X at 1 then turns the yaw by 5 degrees at the same distance.
        Host.Step(1f);
        Assert.Equal(8f, dm.MouseOrbit.distance);
        Assert.Equal(8f, Vector3.Distance(cam.position, stand.position), 3);
        float yaw = cam.eulerAngles.y;
        Input.SetMouseButton(0, true);
        Input.SetAxis("Mouse X", 1f);
        Host.Step();
        Assert.Equal(yaw + 5f, cam.eulerAngles.y, 3);
        Assert.Equal(8f, Vector3.Distance(cam.position, stand.position), 3);

        Input.SetMouseButton(0, false);
        dm.CarSelectok();
        Host.Step(1f);
        Assert.False(dm.mouseorbit.enabled);
        Assert.True(dm.cameramovetest.enabled);
        var back = cam.position;
        // The restored move script shifts the camera on the next step while keeping it as far from
        // the stand, whose position is never set and so stays at the origin, as CamPos is from the
        // origin.
        Host.Step();
        Assert.NotEqual(back, cam.position);
        Assert.Equal(camPos.magnitude, Vector3.Distance(cam.position, stand.position), 3);
    }
}
