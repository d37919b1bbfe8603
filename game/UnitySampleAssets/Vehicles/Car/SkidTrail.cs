/*
 * Fades out and destroys a skid trail once it has no parent. The coroutine checks once a second.
 * After it finds the parent gone, it waits persistTime seconds, scales the material alpha down to
 * zero over fadeDuration, and destroys the object.
 */
using UnityEngine;
using System.Collections;

namespace UnitySampleAssets.Vehicles.Car
{
    public class SkidTrail : MonoBehaviour
    {
        [SerializeField] private float persistTime;

        [SerializeField] private float fadeDuration;

        private float startAlpha;

        // Use this for initialization
        private IEnumerator Start()
        {
            while (true)
            {
                yield return new WaitForSeconds( 1);
                if (transform.parent == null)
                {
                    Color startCol = GetComponent<Renderer>().material.color;
                    yield return new WaitForSeconds( persistTime);

                    float t = Time.time;
                    while (Time.time < t + fadeDuration)
                    {
                        // i runs from 0 to 1 over the fade; with fadeDuration 2, one second in
                        // gives i 0.5 and half the starting alpha.
                        float i = Mathf.InverseLerp(t, t + fadeDuration, Time.time);
                        GetComponent<Renderer>().material.color = startCol *new Color(1, 1, 1, (1 - i));
                        yield return null;
                    }

                    Destroy(gameObject);
                }
            }
        }
    }
}
