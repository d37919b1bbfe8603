/*
 * Tests the stage picker ScrollRectSnap_CS and the loading screen, together with the gift and
 * scene triggers, which likewise save PlayerPrefs and load a scene. Picker builds four stage
 * buttons 400 apart under a panel, each with a lock, and Loader builds the loading screen with its
 * bars and hidden fade and steps once. The tests then click, send button and trigger messages, and
 * read back the locks, the panel's position, PlayerPrefs and the active scene's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StageAndLoadingTests : Scene
{
    // The stage picker: four stages 400 apart on the panel, a lock over each, the centre marker at x 0.
    static ScrollRectSnap_CS Picker()
    {
        var full = Obj("FullScroll");
        var picker = full.AddComponent<ScrollRectSnap_CS>();
        picker.FullScroll = full;
        picker.ButtonSound = full.AddComponent<AudioSource>();
        picker.FadeInEnd = Obj("FadeInEnd");
        picker.FadeInEnd.SetActive(false);
        picker.FadeOut = Obj("FadeOut");
        picker.panel = Obj("Panel", full.transform).AddComponent<RectTransform>();
        picker.center = Obj("Center", full.transform).AddComponent<RectTransform>();
        picker.bttn = new Button[4];
        picker.Lock = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            picker.bttn[i] = Add<Button>("Stage" + i, picker.panel);
            // Stage i sits at x = 400·i, so centring it needs the panel at x = -400·i: -800 for
            // stage 2, -400 for stage 1.
            picker.bttn[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(400 * i, 0);
            picker.Lock[i] = Obj("Lock" + i, picker.bttn[i].transform);
        }
        return picker;
    }

    // Stage picker.
    [Fact]
    public void SavedStageUnlocksTheLocksAndASecondClickOnACentredStageFadesThePickerOut()
    {
        // A saved btnnum of 2 leaves locks 0 to 2 off and only lock 3 on, and the picker opens
        // centred on stage 2.
        PlayerPrefs.SetInt("btnnum", 2);
        var picker = Picker();
        Host.Run(1f);
        Assert.Equal(new[] { false, false, false, true }, picker.Lock.Select(l => l.activeSelf));
        Assert.Equal(-800f, picker.panel.anchoredPosition.x, 1f);

        // The first click on a stage away from the centre only slides it in; the second, once it
        // is centred, turns FadeInEnd on at once.
        picker.buttonclick(1);
        Host.Run(1f);
        Assert.Equal(-400f, picker.panel.anchoredPosition.x, 1f);
        Assert.False(picker.FadeInEnd.activeSelf);

        picker.buttonclick(1);
        Assert.True(picker.FadeInEnd.activeSelf);
        Assert.False(picker.FadeOut.activeSelf);
        // The picker stays up through 0.9 seconds and is gone by 1.1, when FadeInEnd is off and
        // FadeOut on.
        Host.Run(0.9f);
        Assert.True(picker.FullScroll.activeSelf);
        Host.Run(0.2f);
        Assert.False(picker.FullScroll.activeSelf);
        Assert.False(picker.FadeInEnd.activeSelf);
        Assert.True(picker.FadeOut.activeSelf);
    }

    // Stage picker.
    [Fact]
    public void ALockedStageSlidesIntoViewButDoesNotOpen()
    {
        // With no btnnum saved only stage 0 opens; stage 1 still centres, but a second click
        // neither fades nor hides the picker.
        var picker = Picker();
        Host.Step();
        Assert.Equal(new[] { false, true, true, true }, picker.Lock.Select(l => l.activeSelf));

        picker.buttonclick(1);
        Host.Run(1f);
        picker.buttonclick(1);
        Host.Run(1.2f);
        Assert.Equal(-400f, picker.panel.anchoredPosition.x, 1f);
        Assert.False(picker.FadeInEnd.activeSelf);
        Assert.True(picker.FullScroll.activeSelf);
    }

    static LoadingScreen Loader()
    {
        var loading = Add<LoadingScreen>("Loading");
        loading.ButtonSound = loading.gameObject.AddComponent<AudioSource>();
        loading.loadingBar = Add<Image>("LoadingBar");
        loading.loadingBar2 = Add<Image>("LoadingBar2");
        loading.FadeScreen = Obj("FadeScreen");
        // The fade screen and its Animator start off so the tests can see when loading turns each
        // on.
        loading.FadeScreen.SetActive(false);
        loading.FadeScreenAni = loading.FadeScreen.AddComponent<Animator>();
        loading.FadeScreenAni.enabled = false;
        Host.Step();
        return loading;
    }

    // Loading.
    [Fact]
    public void PuSavesSceneCheckAndLoadsItsSceneWithTheBarFollowingProgress()
    {
        var loading = Loader();
        loading.SendMessage("Pu1");
        Assert.True(loading.FadeScreen.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SceneCheck"));

        // Four steps trace the bar at 0, 0.25, 0.5 and 0.75 with the fade Animator enabled from
        // the third; the active scene changes only on the fifth step.
        var bar = new List<float>();
        var fading = new List<bool>();
        for (int i = 0; i < 4; i++)
        {
            Host.Step();
            bar.Add(loading.loadingBar2.fillAmount);
            fading.Add(loading.FadeScreenAni.enabled);
        }
        Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, bar);
        Assert.Equal(new[] { false, false, true, true }, fading);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Host.Step();
        Assert.Equal("MiddleScene_Ginung", SceneManager.GetActiveScene().name);
    }

    // Loading.
    [Theory]
    [InlineData("Pu2", 2, "MiddleScene_Juhang")]
    [InlineData("Pu4", 4, "MiddleScene_Juhang")]
    [InlineData("Pu5", 5, "MiddleScene_Juhang")]
    [InlineData("Pu9", 9, "MiddleScene_CarRacingTrack")]
    public void EachPuLoadsItsOwnScene(string button, int sceneCheck, string scene)
    {
        // After 0.1 seconds each button has saved its own SceneCheck and loaded its scene; Pu2,
        // Pu4 and Pu5 reach the same scene with different SceneCheck values.
        Loader().SendMessage(button);
        Host.Run(0.1f);
        Assert.Equal(sceneCheck, PlayerPrefs.GetInt("SceneCheck"));
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    // Loading.
    [Fact]
    public void Pu3SavesTheGiftCarAndAnswersOnlyTheFirstPress()
    {
        // SceneCheck starts at 9 so its reset to 0 shows; the second Pu3, one step after the
        // first, must not play the sound again.
        PlayerPrefs.SetInt("SceneCheck", 9);
        var loading = Loader();
        loading.SendMessage("Pu3");
        Host.Step();
        loading.SendMessage("Pu3");
        Host.Run(0.1f);
        Assert.Equal(1, loading.ButtonSound.playCount);
        Assert.Equal(15, PlayerPrefs.GetInt("CarGift9"));
        Assert.Equal(0, PlayerPrefs.GetInt("SceneCheck"));
        Assert.Equal("New_first_Scene", SceneManager.GetActiveScene().name);
    }

    // Gift and scene triggers.
    [Fact]
    public void GiftAndSceneTriggersSaveTheirKeysAndLoadTheirScene()
    {
        const string garage = "New_first_Scene";
        // Each row names a trigger, the scene it must load and every key it must save; CarGift_All
        // saves six keys, leaving out CarGift7 and CarGift9.
        var cases = new (Type trigger, string scene, (string key, int value)[] saved)[]
        {
            (typeof(CarGift), garage, new[] { ("CarGift2", 8) }),
            (typeof(CarGift_Bike), garage, new[] { ("CarGift3", 9) }),
            (typeof(CarGift_Aven), garage, new[] { ("CarGift4", 10) }),
            (typeof(CarGift_Lykan), garage, new[] { ("CarGift5", 11) }),
            (typeof(CarGift_Veneno), garage, new[] { ("CarGift6", 12) }),
            (typeof(CarGift_VenenoRs), garage, new[] { ("CarGift7", 13) }),
            (typeof(CarGift_G70), garage, new[] { ("CarGift8", 14) }),
            (typeof(CarGift_Camaro), garage, new[] { ("CarGift9", 15) }),
            (typeof(CarGift_All), garage, new[] { ("CarGift2", 8), ("CarGift3", 9), ("CarGift4", 10), ("CarGift5", 11), ("CarGift6", 12), ("CarGift8", 14) }),
            (typeof(ParkingEnter), "MiddleScene_Parking", new[] { ("SceneCheck", 12) }),
            (typeof(ParkingExit), "MiddleScene_Juhang", new[] { ("SceneCheck", 7) }),
            (typeof(PlayEnter), "CarPlayGround", new[] { ("SceneCheck", 11) }),
        };
        foreach (var (trigger, scene, saved) in cases)
        {
            // The host is reset for each row so every trigger runs alone in an empty scene, and
            // the trigger's name sits in each compared tuple so a failing assert shows its row.
            Host.Reset();
            var zone = Obj(trigger.Name);
            zone.AddComponent(trigger);
            Host.Step();
            zone.SendMessage("OnTriggerEnter", Hit());
            Assert.Equal((trigger.Name, scene), (trigger.Name, SceneManager.GetActiveScene().name));
            foreach (var (key, value) in saved)
                Assert.Equal((trigger.Name, key, value), (trigger.Name, key, PlayerPrefs.GetInt(key)));
        }
    }
}
