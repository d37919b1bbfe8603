/*
 * Orbits the garage camera around the target car while enabled. A drag (mouse button 0 held)
 * turns it by the "Mouse X" and "Mouse Y" axes; the camera stays distance away, looking at the car.
 */
using UnityEngine;

public class MouseOrbit : MonoBehaviour
{
    public Transform target;
    public float distance = 4.5f;
    public float xSpeed = 250f;
    public float ySpeed = 120f;
    public float yMinLimit = 0f;
    public float yMaxLimit = 60f;

    private float x;
    private float y;

    void Start()
    {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x > 180f ? angles.x - 360f : angles.x;
    }

    void LateUpdate()
    {
        if (Input.GetMouseButton(0))
        {
            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
            y = Mathf.Clamp(y - Input.GetAxis("Mouse Y") * ySpeed * 0.02f, yMinLimit, yMaxLimit);
        }

        Quaternion rotation = Quaternion.Euler(y, x, 0f);
        transform.rotation = rotation;
        transform.position = target.position + rotation * new Vector3(0f, 0f, -distance);
    }
}
