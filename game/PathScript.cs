/*
 * Rebuilds path from this object's child transforms each time gizmos are drawn, then joins
 * consecutive waypoints with RayColor lines.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PathScript : MonoBehaviour
{
    public Transform[] path;
    public Color RayColor;

    public PathScript()
    {
        RayColor = Color.white;
    }

    public virtual void OnDrawGizmos()
    {
        Gizmos.color = RayColor;
        var pathWayPoints = transform.GetComponentsInChildren<Transform>();
        // GetComponentsInChildren also returns this transform itself, so the array is one shorter:
        // three children give four results and a path of length 3.
        path = new Transform[pathWayPoints.Length - 1];
        var pathIndex = 0;
        foreach (var pathEl in pathWayPoints)
        {
            if (pathEl != transform)
            {
                path[pathIndex] = pathEl;
                pathIndex++;
            }
        }

        int i;
        Vector3 Wp;
        for (i = 0; i < path.Length; i++)
        {
            Wp = path[i].position;
            // Index 0 gets no sphere and only serves as the start of the first line.
            if (i > 0)
            {
                var Lp = path[i - 1].position;
                Gizmos.DrawLine(Lp, Wp);
                Gizmos.DrawWireSphere(Wp, 0.3f);
            }
        }
    }

    public virtual void Main()
    {
    }
}
