/*
 * Animates a tail light by lowering the main texture's horizontal scale from 1 at scrollSpeed per
 * second, restarting from 1 once it falls below -0.1.
 */
using UnityEngine;

public class TailLightAni : MonoBehaviour
{
    public float scrollSpeed;
    public Renderer rend;
    public float offset;

    private void OnEnable()
    {
        rend = GetComponent<Renderer>();
        offset = 1;
    }
    
    void Update()
    {
        if(offset < -0.1)
        {
            offset = 1;
        }
        
        else
        {
            offset -= Time.deltaTime * scrollSpeed;
            rend.material.SetTextureScale("_MainTex", new Vector2(offset, 1));
        }
    }
}
