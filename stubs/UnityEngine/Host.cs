// Stand-in for the Unity engine: the host's part, what Unity's player does for a scene. It plays
// frames (Awake, OnEnable, Start, FixedUpdate with physics, Update, Invokes and coroutines,
// LateUpdate, destroys) and takes the input for the next frame. A script's error is written to
// standard error and the frame goes on; a coroutine that throws ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<(AsyncOperation op, int index)> loads = new List<(AsyncOperation, int)>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;
        static double fixedTime;
        static bool nextDown, nextUp;
        static KeyCode nextKey;

        internal class Invocation
        {
            public MonoBehaviour owner; public string method; public float at, repeat;
            public Invocation(MonoBehaviour owner, string method, float at, float repeat)
            { this.owner = owner; this.method = method; this.at = at; this.repeat = repeat; }
        }

        class Routine
        {
            public MonoBehaviour owner; public IEnumerator it; public object wait; public float until; public int yielded;
            public Coroutine handle = new Coroutine();
        }

        /// <summary>An empty scene, build index 0, time 0, timeScale 1, no input.</summary>
        public static void Reset()
        {
            objects.Clear(); destroys.Clear(); invokes.Clear(); loads.Clear(); routines.Clear();
            SceneManager.active = 0;
            Time.time = 0; Time.timeScale = 1; Time.frameDelta = Time.unscaled = 0; Time.inFixed = false;
            fixedTime = 0; frame = 0;
            nextDown = nextUp = Input.down = Input.up = false;
            nextKey = Input.key = KeyCode.None;
            Input.mousePosition = Vector3.zero;
        }

        public static void MouseDown(Vector3 position) { Input.mousePosition = position; nextDown = true; }
        public static void MouseUp() => nextUp = true;
        public static void MouseMove(Vector3 position) => Input.mousePosition = position;
        public static void KeyDown(KeyCode key) => nextKey = key;

        static IEnumerable<Behaviour> Live() =>
            objects.ToArray().Where(o => o.activeSelf && !o.destroyed)
                .SelectMany(o => o.components.ToArray()).OfType<Behaviour>().Where(b => !b.destroyed && b.enabled && b.gameObject.activeSelf);

        /// <summary>Plays one frame of the given length in real seconds.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            Input.down = nextDown; Input.up = nextUp; Input.key = nextKey;
            nextDown = nextUp = false; nextKey = KeyCode.None;
            Time.unscaled = seconds;
            Time.frameDelta = seconds * Time.timeScale;
            Time.time += Time.frameDelta;

            foreach (var o in objects.ToArray().Where(o => o.activeSelf && !o.destroyed))
                foreach (var c in o.components.ToArray().Where(c => !c.awoken && !c.destroyed))
                {
                    c.awoken = true;
                    if (c is MonoBehaviour m) { Call(m, "Awake"); if (m.enabled) Call(m, "OnEnable"); }
                }
            foreach (var m in Live().OfType<MonoBehaviour>().Where(m => m.awoken && !m.started).ToArray())
            {
                m.started = true;
                if (Call(m, "Start") is IEnumerator e) m.StartCoroutine(e);
            }

            fixedTime += Time.frameDelta;
            // Unity caps how many fixed steps one long frame can run. Here there is no cap, so a
            // frame of many seconds runs every step it covers.
            while (fixedTime >= Time.fixedDeltaTime - 1e-6)
            {
                fixedTime -= Time.fixedDeltaTime;
                Time.inFixed = true;
                foreach (var m in Live().OfType<MonoBehaviour>().Where(m => m.started)) Call(m, "FixedUpdate");
                foreach (var o in objects.ToArray().Where(o => o.activeSelf && !o.destroyed))
                    foreach (var rb in o.components.OfType<Rigidbody>().ToArray()) rb.Step(Time.fixedDeltaTime);
                Time.inFixed = false;
            }

            foreach (var m in Live().OfType<MonoBehaviour>().Where(m => m.started)) Call(m, "Update");

            // A LoadSceneAsync finishes in one step, at this point of the next frame that reaches
            // it, whereas Unity loads over several frames.
            foreach (var (op, index) in loads.ToArray()) { loads.Remove((op, index)); op.progress = 1; SceneManager.LoadScene(index); }
            foreach (var inv in invokes.ToArray().Where(i => Time.time >= i.at))
            {
                if (inv.repeat > 0) inv.at += inv.repeat; else invokes.Remove(inv);
                if (!inv.owner.destroyed) Call(inv.owner, inv.method);
            }
            foreach (var r in routines.ToArray().Where(r => r.yielded < frame && Ready(r))) Step(r);

            foreach (var m in Live().OfType<MonoBehaviour>().Where(m => m.started)) Call(m, "LateUpdate");

            foreach (var d in destroys.ToArray().Where(d => Time.time >= d.at))
            {
                destroys.Remove(d);
                if (d.obj is GameObject go) Remove(go);
                else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
        }

        static bool Ready(Routine r)
        {
            if (r.owner.destroyed || !r.owner.gameObject.activeSelf) { routines.Remove(r); return false; }
            switch (r.wait)
            {
                case WaitForSeconds _: return Time.time >= r.until;
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.it.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); more = false; }
            if (!more) { r.handle.done = true; routines.Remove(r); return; }
            r.wait = r.it.Current is IEnumerator inner ? Start(r.owner, inner) : r.it.Current;
            if (r.wait is WaitForSeconds w) r.until = Time.time + w.seconds;
            r.yielded = frame;
        }

        internal static void StopAll(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator it)
        {
            var r = new Routine { owner = owner, it = it };
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        internal static void Remove(GameObject go)
        {
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        internal static MethodInfo Find(Type type, string name, int parameters)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters) return m;
            return null;
        }

        /// <summary>Calls a message by name, public or not, with the argument where the method takes one. What
        /// the script throws goes to standard error, as Unity writes it to its console, and the frame goes on.</summary>
        internal static object Call(Behaviour b, string name, object arg = null)
        {
            var one = arg != null ? Find(b.GetType(), name, 1) : null;
            var m = one ?? Find(b.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m == one ? new[] { arg } : null, null); }
            catch (Exception e) { Console.Error.WriteLine(e); return null; }
        }

        /// <summary>Fills the fields Unity's serializer never leaves null: events, curves, gradients, arrays.</summary>
        internal static void Serialize(Component c)
        {
            for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    // Only public fields are filled. Unity also fills private fields marked
                    // SerializeField, as well as lists and serializable classes, which stay null
                    // here.
                    if (f.GetValue(c) != null || f.IsInitOnly) continue;
                    if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                    else if (f.FieldType == typeof(Events.UnityEvent) || f.FieldType == typeof(AnimationCurve) || f.FieldType == typeof(Gradient))
                        f.SetValue(c, Activator.CreateInstance(f.FieldType, f.FieldType == typeof(AnimationCurve) ? new object[] { new Keyframe[0] } : null));
                }
        }
    }
}
