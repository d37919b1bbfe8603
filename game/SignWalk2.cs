/*
 * Flips the shared material's _MainTex offset between x 0 for 20 seconds and x 0.5 for 76 seconds.
 * Since vPos starts at 0.5 with a 3 second timer, the first flip goes to 0.
 */
using UnityEngine;

[System.Serializable]
public class SignWalk2 : MonoBehaviour
{
    public float mytimerSign = 3f;
    public float vPos = 0.5f;
    public Renderer GetRender;
    public Material GetRender2;

    public void Update()
    {
        mytimerSign -= Time.deltaTime;
        if (mytimerSign <= 0f)
        {
            if (vPos == 0f)
            {
                vPos = 0.5f;
                mytimerSign = 76f;
                GetRender.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0f));
            }
            else if (vPos == 0.5f)
            {
                vPos = 0f;
                mytimerSign = 20f;
                GetRender.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(vPos, 0f));
            }
        }
    }

    public void Main()
    {
        // Main looks up this object's own Renderer, replacing any assigned one, before swapping in
        // GetRender2.
        GetRender = GetComponent<Renderer>();
        GetRender.sharedMaterial = GetRender2;
    }
}
