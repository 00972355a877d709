/// <summary>
/// Slides the object's local x between start and end by a progress value from 0 to 1. The progress
/// either wraps around to repeat the slide or runs once.
/// </summary>
[System.Serializable]
public class ObjectMover : UnityEngine.MonoBehaviour
{
    public float start;
    public float end;
    [UnityEngine.RangeAttribute(0.0001f, 1f)]
    public float speed;
    public float Progress;
    public float Offset;
    public bool loop;
    public bool resetOnEnable;

    /// <summary>
    /// Default speed of 0.8 covers the path in 1.25 seconds.
    /// </summary>
    public ObjectMover() => speed = 0.8f;

    public virtual void OnEnable()
    {
        // Without this, re-enabling the object continues from the old Progress.
        if (resetOnEnable)
            Progress = 0f;
    }

    public virtual void Update()
    {
        if (loop)
            Loop();
        else
            RunOnce();
    }

    public virtual void Loop()
    {
        // Offset is added every frame, not once. Example: Progress 0.9, deltaTime 0.2 and speed
        // 0.8 give 1.06, which wraps to 0.06.
        Progress = (Progress + UnityEngine.Time.deltaTime * speed + Offset) % 1f;
        UnityEngine.Vector3 position = transform.localPosition;
        position.x = UnityEngine.Mathf.Lerp(start, end, Progress);
        transform.localPosition = position;
    }

    public virtual void RunOnce()
    {
        // Not wrapped or clamped; Mathf.Lerp clamps the factor to 0..1, so the object stays at end
        // once Progress passes 1.
        Progress += UnityEngine.Time.deltaTime * speed + Offset;
        UnityEngine.Vector3 position = transform.localPosition;
        position.x = UnityEngine.Mathf.Lerp(start, end, Progress);
        transform.localPosition = position;
    }
}
