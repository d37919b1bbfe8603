/*
 * Counts a timer down each frame and, at zero, flips the shared material's _MainTex offset between
 * x 0 (held 20 seconds) and x 0.5 (held 76 seconds). OnEnable restarts at offset 0. Because the
 * code edits sharedMaterial, every renderer using that material shifts too.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk1 : MonoBehaviour
{
    public float mytimerSign = 3f;
    public float vPos = 0.5f;
    public Renderer WalkR;
    public Material WalkR2;
    public float WalkLine;
    public int switchT = 1;

    public void OnEnable()
    {
        vPos = 0f;
        mytimerSign = 20f;
        WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
    }

    public void Update()
    {
        // switchT falls to 0 for the last 10 seconds at offset 0.5, that is, 66 seconds after the
        // flip that sets the timer to 76.
        if (vPos == 0.5f && mytimerSign < 10f && switchT == 1)
            switchT = 0;
        if (mytimerSign <= 0f)
        {
            if (vPos == 0)
            {
                vPos = 0.5f;
                switchT = 1;
                mytimerSign = 76f;
                WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0f));
            }
            else if (vPos == 0.5f)
            {
                vPos = 0f;
                switchT = 0;
                mytimerSign = 20f;
                WalkR.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0f));
            }
        }
        mytimerSign -= Time.deltaTime;
    }

    public void Main()
    {
        WalkR.sharedMaterial = WalkR2;
        switchT = 1;
    }
}
