/*
 * The menu camera's slow move: a coroutine started in OnEnable turns the camera around the target
 * at speed degrees per second, looking at it. DemoManager stops it and disables this component
 * while the orbit camera is in use, and enabling it again starts the move anew.
 */
using System.Collections;
using UnityEngine;

public class cameraMoveTest : MonoBehaviour
{
    public Transform target;
    public float speed = 5f;

    void OnEnable()
    {
        StartCoroutine(MoveCamera());
    }

    IEnumerator MoveCamera()
    {
        while (true)
        {
            Vector3 offset = transform.position - target.position;
            transform.position = target.position + Quaternion.AngleAxis(speed * Time.deltaTime, Vector3.up) * offset;
            transform.LookAt(target);
            yield return null;
        }
    }
}
