/*
 * Turns a needle with the rigidbody's speed: 0 to 100 units per second maps to 44 to -226.48
 * degrees, so 50 gives -91.24, and higher speeds stay at -226.48.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedoMeter : MonoBehaviour
{
    private static float minAngle = 44f;
    private static float maxAngle = -226.48f;
    
    public Rigidbody RGBDY;
    public RectTransform rectT;

    void Update()
    {
        float angle = Mathf.Lerp(minAngle, maxAngle, Mathf.InverseLerp(0, 100, RGBDY.velocity.magnitude));
        rectT.transform.eulerAngles = new Vector3(0, 0, angle);
    }
}
