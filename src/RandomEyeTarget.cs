/// <summary>
/// Toggles a blink state at random intervals and, while it is on, plays a curve into the first
/// blend shape of the mesh.
/// </summary>
[System.Serializable]
public class RandomEyeTarget : UnityEngine.MonoBehaviour
{
    public int blink;
    public UnityEngine.SkinnedMeshRenderer meshRend;
    public float sample;
    public UnityEngine.AnimationCurve curve;
    public float sampledCurve;
    public int delay;
    public float min;
    public float max;

    public RandomEyeTarget()
    {
        delay = 1;
        min = 0.2f;
        max = 5f;
    }

    /// <summary>
    /// The integer Range excludes 3, so the first toggle comes after 1 or 2 seconds.
    /// </summary>
    public virtual void Start() => Invoke("Rand", UnityEngine.Random.Range(1, 3));

    public virtual void Rand()
    {
        // The float result is cut to an int. With min 0.2 and max 5 the delay is 0 to 4 seconds,
        // and 0 fires again almost at once.
        delay = (int)UnityEngine.Random.Range(min, max);
        blink = (blink + 1) % 2;
        Invoke("Rand", delay);
    }

    public virtual void Update()
    {
        // While blink is on, the curve is read at 2 units per second; when blink is off, it goes
        // back to its start.
        if (blink == 1)
            sample += UnityEngine.Time.deltaTime * 2;

        if (blink == 0)
            sample = 0f;

        sampledCurve = curve.Evaluate(sample);
        meshRend.SetBlendShapeWeight(0, sampledCurve);
    }
}
