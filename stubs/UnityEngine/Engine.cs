// Stand-in for the Unity engine: time, input, cameras, scenes, and the parts that only keep values
// (renderers, audio, animation, device). Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static float frameDelta, unscaled;
        internal static bool inFixed;
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float deltaTime => inFixed ? fixedDeltaTime : frameDelta;
        public static float smoothDeltaTime => deltaTime;
        public static float unscaledDeltaTime => unscaled;
    }

    public enum KeyCode { None = 0, Space = 32 }

    public static class Input
    {
        internal static bool down, up;
        internal static KeyCode key;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Buttons other than 0 always report false here, whereas Unity reports the right and
        /// middle buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(KeyCode k) => k != KeyCode.None && key == k;
    }

    /// <summary>Perspective, field of view 60, on a 1920 × 1080 screen; looks along its local +z.</summary>
    public class Camera : Behaviour
    {
        public Color backgroundColor;
        /// <summary>
        /// Unity takes the view from the camera's field of view and the real screen, but here both
        /// are fixed.
        /// </summary>
        const float W = 1920, H = 1080;
        static readonly float Tan = MathF.Tan(30 * Mathf.Deg2Rad);

        public static Camera main
        {
            get
            {
                foreach (var go in Host.objects)
                    if (go.tag == "MainCamera" && go.activeSelf && !go.destroyed && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3(0.5f + l.x / (l.z * Tan * W / H) / 2, 0.5f + l.y / (l.z * Tan) / 2, l.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            var l = new Vector3((s.x / W - 0.5f) * 2 * s.z * Tan * W / H, (s.y / H - 0.5f) * 2 * s.z * Tan, s.z);
            return transform.position + transform.rotation * l;
        }

        public Ray ScreenPointToRay(Vector3 s)
        {
            var near = ScreenToWorldPoint(new Vector3(s.x, s.y, 0.3f));
            return new Ray(near, ScreenToWorldPoint(new Vector3(s.x, s.y, 1)) - near);
        }
    }

    public class Light : Behaviour { public Color color = Color.white; public float intensity = 1; }
    public class Sprite : Object { }
    public class SpriteRenderer : Component { public Color color = Color.white; public Sprite sprite; }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : Color.white;
    }

    public class TextMesh : Component { public string text; public Color color = Color.white; }

    public class SkinnedMeshRenderer : Component
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
        public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out var w) ? w : 0;
    }

    public class ReflectionProbe : Behaviour
    {
        public int renders;
        public int RenderProbe() => ++renders;
    }

    public class ParticleSystem : Component { public float emissionRate; }

    public static class RenderSettings
    {
        public static Color fogColor, ambientSkyColor;
        public static float ambientIntensity;
    }

    public static class QualitySettings { public static int vSyncCount = 1; }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out var v) ? v : 0;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }

    /// <summary>Curves set with SetCurve ("localPosition.x", "localEulerAngles.y", "localScale.z" …) posed by SampleAnimation.</summary>
    public class AnimationClip : Object
    {
        readonly List<(string property, AnimationCurve curve)> curves = new List<(string, AnimationCurve)>();
        /// <summary>
        /// relativePath and type are ignored, so every curve moves the sampled object itself,
        /// whereas Unity drives the child at that path.
        /// </summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) => curves.Add((propertyName, curve));
        public void SampleAnimation(GameObject go, float time)
        {
            var t = go.transform;
            foreach (var (p, curve) in curves)
            {
                int axis = p.EndsWith(".x") ? 0 : p.EndsWith(".y") ? 1 : 2;
                float v = curve.Evaluate(time);
                // A localPosition or localEulerAngles curve sets the world position and rotation
                // here, whereas Unity sets the local ones. The two agree only for an object
                // without a parent.
                if (p.Contains("Position")) t.position = With(t.position, axis, v);
                else if (p.Contains("Euler")) t.eulerAngles = With(t.eulerAngles, axis, v);
                else if (p.Contains("Scale")) t.localScale = With(t.localScale, axis, v);
            }
        }
        static Vector3 With(Vector3 v, int axis, float value)
        {
            if (axis == 0) v.x = value; else if (axis == 1) v.y = value; else v.z = value;
            return v;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying;
        public void PlayOneShot(AudioClip clip, float volumeScale) => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener { public static float volume = 1; }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;
        /// <summary>Stands for the browser: writes "OpenURL url" to standard output.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public enum FullScreenMovieControlMode { Hidden = 3 }

    public static class Handheld
    {
        /// <summary>Stands for the phone's player: writes "PlayFullScreenMovie file" to standard output.</summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Console.WriteLine("PlayFullScreenMovie " + path);
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex { get; internal set; } }

    /// <summary>Loading makes the index active and destroys every object not kept by DontDestroyOnLoad.</summary>
    public static class SceneManager
    {
        internal static int active;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };
        public static void LoadScene(int sceneBuildIndex)
        {
            // Unity finishes a LoadScene in the next frame, but here the objects go at once,
            // before the caller's next line.
            active = sceneBuildIndex;
            foreach (var go in Host.objects.ToArray())
                if (!go.kept) Host.Remove(go);
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var op = new AsyncOperation();
            Host.loads.Add((op, sceneBuildIndex));
            return op;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        internal AudioMixer audioMixer;
        /// <summary>Makes this its mixer's current snapshot.</summary>
        public void TransitionTo(float timeToReach) => audioMixer.current = this;
    }

    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        readonly Dictionary<string, AudioMixerSnapshot> snapshots = new Dictionary<string, AudioMixerSnapshot>();
        public AudioMixerSnapshot current;
        /// <summary>
        /// Any name is accepted and true is returned, whereas Unity returns false for a parameter
        /// the mixer does not expose.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
        /// <summary>
        /// An unknown name makes a new snapshot here, whereas Unity returns null.
        /// </summary>
        public AudioMixerSnapshot FindSnapshot(string name)
        {
            if (!snapshots.TryGetValue(name, out var s)) snapshots[name] = s = new AudioMixerSnapshot { name = name, audioMixer = this };
            return s;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Image : EventSystems.UIBehaviour { public Color color = Color.white; public Sprite sprite; public float fillAmount = 1; }
    public class Toggle : EventSystems.UIBehaviour { public bool isOn; }
    public class Button : EventSystems.UIBehaviour { public bool interactable = true; }
    public class ScrollRect : EventSystems.UIBehaviour { public Vector2 velocity; public float verticalNormalizedPosition; }
}
