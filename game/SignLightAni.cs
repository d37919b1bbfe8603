using UnityEngine;

// What the traffic and crossing lights share: like SignWalk1, a mytimerSign countdown steps vPos
// through the light's phases, one phase per countdown, and writes it to the renderer's main
// texture offset y, which the stop lines read.
[System.Serializable]
public class SignLightAni : MonoBehaviour
{
    public float mytimerSign;
    public float vPos;
    public Renderer WalkR;
    public float PhaseTime = 35f;

    private int phase;

    // 차량 신호: 각 방향 녹색, 좌·우회전, 적색 순서
    private static readonly float[] VehiclePhases = { 0.415f, 0.21f, 0.345f, 1.345f, 0.5f, 0f, 0.78f, 0.01f, 0.79f };

    protected virtual float[] Phases => VehiclePhases;

    public void OnEnable()
    {
        phase = 0;
        Show();
    }

    public void Update()
    {
        mytimerSign -= Time.deltaTime;
        if (mytimerSign <= 0f)
        {
            phase = (phase + 1) % Phases.Length;
            Show();
        }
    }

    private void Show()
    {
        vPos = Phases[phase];
        mytimerSign = PhaseTime;
        WalkR.material.SetTextureOffset("_MainTex", new Vector2(0f, vPos));
    }
}
