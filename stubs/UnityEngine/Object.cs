// A plain stand-in for the Unity engine (not Unity): objects, components and transforms, with only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() => $"{name} ({GetType().Name})";

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)");
            // Each component is copied field by field, so a field on the copy that referred to the
            // original's own component still refers to it; Unity points such references at the
            // copy's parts.
            copy.components = original.components.Select(c => c.Copy(copy)).ToList();
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.eulerAngles = rotation.eulerAngles;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0)
        {
            // Destroying a component does nothing in this stub; Unity removes that component.
            if (obj is GameObject g) Host.destroys[g] = Host.frame + (int)Math.Round(t / Time.deltaTime);
        }

        public static T FindObjectOfType<T>() where T : Component => Host.objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        internal List<Component> components = new();

        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            AddComponent<Transform>();
            if (!prefab) Host.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy(GameObject to)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = to;
            return c;
        }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        // Moves in the object's own axes, turned as Unity turns them: about z, then x, then y.
        public void Translate(float x, float y, float z)
        {
            const float r = MathF.PI / 180;
            float cx = MathF.Cos(eulerAngles.x * r), sx = MathF.Sin(eulerAngles.x * r);
            float cy = MathF.Cos(eulerAngles.y * r), sy = MathF.Sin(eulerAngles.y * r);
            float cz = MathF.Cos(eulerAngles.z * r), sz = MathF.Sin(eulerAngles.z * r);
            (x, y) = (x * cz - y * sz, x * sz + y * cz);
            (y, z) = (y * cx - z * sx, y * sx + z * cx);
            (x, z) = (x * cy + z * sy, z * cy - x * sy);
            position += new Vector3(x, y, z);
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, object> values = new();

        public void SetFloat(string name, float value) => values[name] = value;
        public void SetBool(string name, bool value) => values[name] = value;
        public float GetFloat(string name) => (float)values.GetValueOrDefault(name, 0f);
        public bool GetBool(string name) => (bool)values.GetValueOrDefault(name, false);
    }
}
