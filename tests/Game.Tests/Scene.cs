using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scene objects as the Inspector would and plays frames on the engine stand-in.</summary>
public abstract class Scene : IDisposable
{
    protected Scene() => Clear();
    public void Dispose() => Clear();
    static void Clear()
    {
        Host.Reset();
        UISceneLoader.choiceMode = false;
    }

    protected static GameObject Obj(string name = "obj", float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    protected static T Add<T>(string name = "obj") where T : Component, new() => Obj(name).AddComponent<T>();

    /// <summary>Gives every unset public GameObject field an object of its own, named for the field.</summary>
    protected static T Wire<T>(T c)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null) f.SetValue(c, Obj(f.Name));
        return c;
    }

    protected static void Play(int frames, float seconds = 0.02f)
    {
        for (int i = 0; i < frames; i++) Host.Frame(seconds);
    }

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"expected {expected}, got {actual}");

    protected static AnimationCurve Curve(params float[] timeValue)
    {
        var keys = new Keyframe[timeValue.Length / 2];
        for (int i = 0; i < keys.Length; i++) keys[i] = new Keyframe(timeValue[2 * i], timeValue[2 * i + 1]);
        return new AnimationCurve(keys);
    }

    protected static Gradient Blend(Color from, Color to)
    {
        var g = new Gradient();
        g.SetKeys(new[] { new GradientColorKey(from, 0), new GradientColorKey(to, 1) },
                  new[] { new GradientAlphaKey(from.a, 0), new GradientAlphaKey(to.a, 1) });
        return g;
    }

    /// <summary>The story timeline: a render camera read by editorTwo, started so that it sits at x 0.</summary>
    protected static editorTwo Timeline()
    {
        var editor = Add<editorTwo>("RenderCam");
        editor.renderCam = editor.transform;
        Play(1);
        return editor;
    }

    /// <summary>Scrolls the timeline to x and plays a frame so every reader sees it.</summary>
    protected static void At(editorTwo timeline, float x, int frames = 1)
    {
        timeline.renderCam.position = new Vector3(x, 0, -10);
        Play(frames);
    }

    /// <summary>An act editor under Inspector control at the given runtime, with all its shots.</summary>
    protected static EDITOR Act(float runtime)
    {
        var editor = Wire(Add<EDITOR>("Editor"));
        editor.editorControl = true;
        editor.runtime = runtime;
        return editor;
    }

    /// <summary>The frog, FROGMAN, with the body, animator, sound and dust it flies with.</summary>
    protected static Frog MakeFrog(float x = 0, float y = 0)
    {
        var go = Obj("FROGMAN", x, y);
        var frog = go.AddComponent<Frog>();
        frog.rb = go.AddComponent<Rigidbody>();
        frog.animator = go.AddComponent<Animator>();
        frog.soundfx = go.AddComponent<AudioSource>();
        frog.particles = go.AddComponent<ParticleSystem>();
        frog.forcer = 1; frog.timeForceSpeed = 2; frog.dragger = 100; frog.bugs = 1;
        frog.mask = -1;
        return frog;
    }
}
