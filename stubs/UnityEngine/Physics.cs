// A plain stand-in for the Unity engine (not Unity): bodies and box colliders, moved and touched by Host.Step.
using System;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += (mode == ForceMode.Impulse ? 1 : Time.deltaTime) / mass * force;
    }

    // A box of the given size around its object's position, solid or a trigger.
    public class Collider : Component
    {
        /// <summary>
        /// Unity's base Collider has no size; its BoxCollider does.
        /// </summary>
        public Vector3 size = new(1, 1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider o)
        {
            Vector3 a = transform.position, b = o.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + o.size.x && Math.Abs(a.y - b.y) * 2 < size.y + o.size.y && Math.Abs(a.z - b.z) * 2 < size.z + o.size.z;
        }
    }

    public class Collision
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static Vector3 gravity = new(0, -9.81f, 0);
    }
}
