// Stand-in for the Unity engine: the object model (objects, components, transforms, behaviours).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Gone(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Gone(o);
        public override bool Equals(object o) => o is Object u ? this == u : o is null && Gone(this);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t)
        {
            if (!Gone(obj)) Host.destroys.Add((obj, Time.time + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.kept = true;
        }

        /// <summary>A copy of the object and its components' fields, named "… (Clone)".</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? (original as Component).gameObject;
            var copy = new GameObject(source.name + " (Clone)") { tag = source.tag, layer = source.layer };
            copy.activeSelf = source.activeSelf;
            var map = new Dictionary<Object, Object> { [source] = copy };
            copy.components.Clear();
            foreach (var c in source.components)
            {
                var n = (Component)c.MemberwiseClone();
                n.gameObject = copy; n.awoken = false; n.started = false;
                copy.components.Add(n);
                map[c] = n;
                if (n is Transform t) copy.transform = t;
            }
            foreach (var n in copy.components)
                for (var type = n.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.FieldType.IsClass && f.GetValue(n) is Object o && map.TryGetValue(o, out var m)) f.SetValue(n, m);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is GameObject ? (T)(Object)copy : (T)map[original];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; internal set; } = true;
        internal bool kept;
        public Transform transform { get; internal set; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }


        /// <summary>
        /// Turning an object off calls nothing in this stub, while Unity calls OnDisable on its
        /// enabled behaviours. Turning it on calls OnEnable only for behaviours already marked as
        /// awoken.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value)
                foreach (var c in components.ToArray())
                    if (c is Behaviour b && b.awoken && b.enabled) Host.Call(b, "OnEnable");
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            Host.Serialize(c);
            if (c is Transform t)
            {
                t.position = transform.position; t.rotation = transform.rotation; t.localScale = transform.localScale;
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);

        /// <summary>
        /// This stub matches only exact names. Unity's GameObject.Find also accepts a
        /// slash-separated path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeSelf && !o.destroyed);

        /// <summary>Calls the method on every MonoBehaviour here, public or not, with or without the argument.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour m) Host.Call(m, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>No parenting here: the local members are the world values.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        Quaternion rot = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation { get => rot; set => rot = value.Normalized(); }
        public Vector3 eulerAngles { get => rot.eulerAngles; set => rot = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
        public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) => rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => new Vector2(position.x, position.y);
            set => position = new Vector3(value.x, value.y, position.z);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            // Setting enabled to false calls nothing in this stub, while Unity calls OnDisable.
            set
            {
                bool was = on; on = value;
                if (value && !was && awoken && gameObject.activeSelf) Host.Call(this, "OnEnable");
            }
        }
    }

    public class YieldInstruction { }

    public class Coroutine : YieldInstruction { internal bool done; }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone => progress >= 1;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Host.Start(this, routine);
        public void StopAllCoroutines() => Host.StopAll(this);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Host.Find(GetType(), methodName, 1);
            var arg = Convert.ChangeType(value, m.GetParameters()[0].ParameterType);
            return StartCoroutine((IEnumerator)m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new[] { arg }, null));
        }

        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Invocation(this, methodName, Time.time + time, -1));
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.invokes.Add(new Host.Invocation(this, methodName, Time.time + time, repeatRate));
    }

    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    /// <summary>
    /// These attributes drop their arguments. Unity's HeaderAttribute and RangeAttribute keep them
    /// in public fields: header, min and max.
    /// </summary>
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public sealed class HideInInspector : Attribute { }
    public sealed class MultilineAttribute : Attribute { public MultilineAttribute(int lines) { } }
}
