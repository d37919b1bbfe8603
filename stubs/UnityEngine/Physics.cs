// Stands in for the Unity engine (a plain stand-in, not a physics engine): colliders, rigidbodies and
// wheels hold the state their callers set and read; Raycast tests boxes in their own frame.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle;
        public float rpm { get; set; }
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass;
        public float mass = 1;

        public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
        public void AddTorque(Vector3 torque) => angularVelocity += torque / mass * Time.fixedDeltaTime;
    }

    /// <summary>What OnCollisionEnter receives: the other object that was hit.</summary>
    public class Collision
    {
        public Collision(Collider other) => collider = other;

        readonly Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var dir = direction.normalized;
            float best = float.MaxValue;
            foreach (var box in Host.BoxColliders())
            {
                // The ray in the box's own frame: turned by the inverse of its rotation about its centre.
                var scale = box.transform.lossyScale;
                var rot = box.transform.rotation;
                var half = Vector3.Scale(box.size, scale) / 2;
                var c = box.transform.position + rot * Vector3.Scale(box.center, scale);
                var inv = Quaternion.Inverse(rot);
                if (Enter(inv * (origin - c), inv * dir, new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z)), out float t) && t <= maxDistance && t < best)
                {
                    best = t;
                    hitInfo = new RaycastHit { point = origin + dir * t, collider = box };
                }
            }
            return hitInfo.collider != null;
        }

        // Slab test about the box's centre in its own frame; a ray that starts inside the box does not hit it, as in Unity.
        static bool Enter(Vector3 o, Vector3 d, Vector3 h, out float t)
        {
            float near = float.MinValue, far = float.MaxValue;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, lo = { -h.x, -h.y, -h.z }, hi = { h.x, h.y, h.z };
            t = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-9f)
                {
                    if (oo[i] < lo[i] || oo[i] > hi[i])
                        return false;
                    continue;
                }
                float a = (lo[i] - oo[i]) / dd[i], b = (hi[i] - oo[i]) / dd[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            t = near;
            return near <= far && near >= 0;
        }
    }
}
