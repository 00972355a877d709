// Stand-in for the Unity engine: colliders, raycasts, rigid bodies and layers.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// This stub defines only Force. Unity also has Acceleration, Impulse and VelocityChange, and
    /// the mode arguments below are ignored.
    /// </summary>
    public enum ForceMode { Force = 0 }

    /// <summary>A box from the object's position and scale.</summary>
    public class Collider : Component
    {
        internal virtual float Hit(Ray ray)
        {
            Vector3 c = transform.position, h = transform.localScale / 2;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { c.x - Math.Abs(h.x), c.y - Math.Abs(h.y), c.z - Math.Abs(h.z) }, hi = { c.x + Math.Abs(h.x), c.y + Math.Abs(h.y), c.z + Math.Abs(h.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
                float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(a, b)); far = Math.Min(far, Math.Max(a, b));
            }
            return near <= far && near >= 0 ? near : -1;
        }
    }

    public class SphereCollider : Collider
    {
        internal override float Hit(Ray ray)
        {
            var s = transform.localScale;
            float r = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))) / 2;
            var oc = ray.origin - transform.position;
            float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - r * r, disc = b * b - c;
            if (c < 0 || disc < 0) return -1;
            float t = -b - MathF.Sqrt(disc);
            return t >= 0 ? t : -1;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public struct LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int> { ["Default"] = 0 };
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
        /// <summary>
        /// A name not yet known gets a new layer number here instead of failing. Unity returns -1
        /// for an undefined layer name. With only Default present, the first new name gets 1 + 7 =
        /// 8 and the next gets 9.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            if (!layers.TryGetValue(layerName, out int n)) layers[layerName] = n = layers.Count + 7;
            return n;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
            Raycast(new Ray(origin, direction), out hitInfo, Mathf.Infinity, -1);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) =>
            Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, Mathf.Infinity, -1);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, -1);

        /// <summary>The nearest hit among active colliders; a miss leaves hitInfo as it was.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            Collider best = null;
            float bestT = maxDistance;
            foreach (var go in Host.objects)
                if (go.activeSelf && !go.destroyed && (layerMask & (1 << go.layer)) != 0)
                    foreach (var c in go.components)
                        if (c is Collider col && !col.destroyed)
                        {
                            float t = col.Hit(ray);
                            if (t >= 0 && t <= bestT) { best = col; bestT = t; }
                        }
            if (best == null) { Unsafe.SkipInit(out hitInfo); return false; }
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * bestT, distance = bestT, collider = best };
            return true;
        }
    }

    /// <summary>Each fixed step integrates force, gravity and drag into velocity and velocity into position; torque turns it, at most 7 radians a second.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public bool isKinematic;
        Vector3 force, torque, angularVelocity;

        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
        public void AddForce(float x, float y, float z, ForceMode mode) => AddForce(x, y, z);
        public void AddRelativeForce(float x, float y, float z) => force += rotation * new Vector3(x, y, z);
        public void AddRelativeTorque(float x, float y, float z, ForceMode mode) => torque += rotation * new Vector3(x, y, z);

        internal void Step(float dt)
        {
            if (!isKinematic)
            {
                velocity += (force + new Vector3(0, -9.81f, 0)) * dt;
                velocity *= Mathf.Clamp01(1 - drag * dt);
                transform.position += velocity * dt;
                angularVelocity = (angularVelocity + torque * dt) * Mathf.Clamp01(1 - 0.05f * dt);
                if (angularVelocity.magnitude > 7) angularVelocity = angularVelocity.normalized * 7;
                float deg = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
                if (deg > 0)
                {
                    var a = angularVelocity.normalized;
                    float h = deg * Mathf.Deg2Rad / 2, s = MathF.Sin(h);
                    rotation = new Quaternion(a.x * s, a.y * s, a.z * s, MathF.Cos(h)) * rotation;
                }
            }
            force = torque = Vector3.zero;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Vector3 relativeVelocity { get; }
        public Collision(GameObject gameObject, Vector3 relativeVelocity)
        {
            this.gameObject = gameObject; this.relativeVelocity = relativeVelocity;
        }
    }
}
