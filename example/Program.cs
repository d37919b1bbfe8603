// The start: does the engine's part for one short road test. It builds the opening scene, steps
// frames at 50 a second and delivers the driver's input, printing each new help-text message and
// the score as they change, and the final result.
using System;
using UnityEngine;

public static class Program
{
    const float Frame = 0.02f;
    static RoadTestScene scene;
    static string shown = "";
    static int score = -1;

    public static void Main()
    {
        Host.Reset();
        scene = RoadTestScene.Build(0);
        Frames(1);

        Say("시동을 켜고 주차브레이크를 풉니다");
        scene.Panel.keysw();
        scene.Panel.sidegearsw();
        scene.Control.TouchPedal();
        Say("브레이크를 밟고 D에 넣습니다");
        scene.Control.brakeenter();
        Frames(10);
        scene.Panel.slider.value = 3;
        scene.Control.brakeexit();
        Say("가속 페달을 밟습니다");
        scene.Control.accelenter();
        while (scene.Panel.endvar == 0 && Time.time < 60)
            Frames(1);

        Console.WriteLine($"[{Time.time,5:F2}s] 결과: {scene.Panel.helptext.text} (점수 {scene.Panel.score})");
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Host.Step(Frame);
            float z = scene.Car.transform.position.z;
            scene.Physics(Frame);
            scene.Triggers(z, scene.Car.transform.position.z);
            if (scene.Panel.helptext.text != shown || scene.Panel.score != score)
            {
                shown = scene.Panel.helptext.text;
                score = scene.Panel.score;
                Console.WriteLine($"[{Time.time,5:F2}s] 점수 {score,3} | {shown}");
            }
        }
    }

    static void Say(string what) =>
        Console.WriteLine($"[{Time.time,5:F2}s] 운전자: {what} (속도 {scene.Control.currentSpeed} km/h, 신호 {scene.Light.vPos})");
}
