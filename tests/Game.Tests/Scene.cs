using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scene objects as the Inspector would and plays frames on the engine stand-in.</summary>
public abstract class Scene : IDisposable
{
    protected Scene() => Host.Reset();
    public void Dispose() => Host.Reset();

    protected static GameObject Obj(string name = "obj", float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    protected static T Add<T>(string name = "obj") where T : Component, new() => Obj(name).AddComponent<T>();

    protected static void Play(int frames, float seconds = 0.02f)
    {
        for (int i = 0; i < frames; i++) Host.Frame(seconds);
    }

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
}
