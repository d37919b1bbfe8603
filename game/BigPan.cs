/*
 * Spins the object about its x axis at 8 degrees per second with a fixed yaw.
 */
using UnityEngine;

public class BigPan : MonoBehaviour
{

    private float x = 0f;
    void Update()
    {
        x += Time.deltaTime * 8f;
        transform.rotation = Quaternion.Euler(x, 114.21f, 0f);
    }
}
