// A plain stand-in for the Unity engine (not Unity): the frame loop that Unity runs, driven by the host's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> objects = new();
        public static int frame;
        public static string scene;
        public static Action<string> build;
        internal static string pending;
        internal static readonly Dictionary<GameObject, int> destroys = new();
        static readonly HashSet<MonoBehaviour> started = new();
        static HashSet<(Collider, Collider)> touching = new();

        // Every object of the scene goes, and the host builds the scene of that name.
        public static void Load(string name)
        {
            objects.Clear();
            destroys.Clear();
            touching.Clear();
            pending = null;
            scene = name;
            build(name);
        }

        public static void Step()
        {
            frame++;
            var scripts = All<MonoBehaviour>();
            foreach (var s in scripts) if (started.Add(s)) Send(s, "Start");
            foreach (var s in scripts) Send(s, "Update");

            var colliders = All<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var rb in All<Rigidbody>())
            {
                var from = rb.transform.position;
                // Bodies move by velocity alone; unlike Unity, which adds Physics.gravity to a
                // Rigidbody by default, nothing is added here.
                rb.transform.position += Time.deltaTime * rb.velocity;
                var own = rb.GetComponent<Collider>();
                var wall = own == null ? null : colliders.FirstOrDefault(c => !c.isTrigger && c.GetComponent<Rigidbody>() == null && c.Overlaps(own));
                if (wall == null) continue;
                rb.transform.position = from;
                rb.velocity = default;
                now.Add((own, wall));
            }
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if ((a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && a.Overlaps(b) && !now.Contains((b, a))) now.Add((a, b));
                }
            foreach (var (a, b) in now)
                if (a.isTrigger || b.isTrigger)
                {
                    // Overlapping triggers get OnTriggerStay every frame, but unlike Unity no
                    // OnTriggerEnter is ever sent, and solid pairs get only OnCollisionEnter, with
                    // no Stay or Exit.
                    Send(a.gameObject, "OnTriggerStay", b);
                    Send(b.gameObject, "OnTriggerStay", a);
                }
                else if (!touching.Contains((a, b)) && !touching.Contains((b, a)))
                {
                    Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
                    Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
                }
            foreach (var (a, b) in touching)
                if ((a.isTrigger || b.isTrigger) && !now.Contains((a, b)) && !now.Contains((b, a)))
                {
                    Send(a.gameObject, "OnTriggerExit", b);
                    Send(b.gameObject, "OnTriggerExit", a);
                }
            touching = now;

            foreach (var g in destroys.Where(d => d.Value <= frame).Select(d => d.Key).ToList())
            {
                objects.Remove(g);
                destroys.Remove(g);
            }
            Input.keysDown.Clear();
            if (pending != null) Load(pending);
        }

        static List<T> All<T>() => objects.SelectMany(g => g.components).OfType<T>().ToList();

        static void Send(GameObject g, string message, object arg)
        {
            foreach (var s in g.components.OfType<MonoBehaviour>().ToList()) Send(s, message, arg);
        }

        // Message methods are found by name, private ones too, as Unity does.
        static void Send(MonoBehaviour s, string message, params object[] args) =>
            s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args);
    }
}
