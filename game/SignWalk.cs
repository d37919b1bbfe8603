using UnityEngine;

// 보행 신호가 걸린 교차로의 신호
[System.Serializable]
public class SignWalk : SignLightAni
{
    private static readonly float[] WalkPhases = { 0.415f, 0.21f, 0.345f, 0.5f, 0f };

    protected override float[] Phases => WalkPhases;
}
