/// <summary>
/// Holds inspector settings for moving a rect between two points, driven by a toggle, a lerp value
/// or a curve. Update is empty. Main fills in the Toggle and RectTransform from the same object.
/// </summary>
[System.Serializable]
public class ToggleLerp : UnityEngine.MonoBehaviour
{
    [UnityEngine.HeaderAttribute("Set the GameObject with the lerp")]
    public Driver driver;
    [UnityEngine.HeaderAttribute("LERP")]
    public float lerp;
    [UnityEngine.HeaderAttribute("Get the Components that you want to mess with")]
    public UnityEngine.UI.Toggle toggle;
    public bool isOnToggle;
    public UnityEngine.RectTransform rect;
    [UnityEngine.HeaderAttribute("Set the lerps origin and destination")]
    public float pointA;
    public float pointB;
    [UnityEngine.HeaderAttribute("You can use this curve instead, just make sure to set the length of the curves x.")]
    public UnityEngine.AnimationCurve curve;
    public float curveLength;

    public ToggleLerp()
    {
        // The default curve is linear from (0,0) to (1,1), and curveLength 1 matches the curve's x
        // span.
        curve = new UnityEngine.AnimationCurve(new UnityEngine.Keyframe(0f, 0f), new UnityEngine.Keyframe(1f, 1f));
        curveLength = 1f;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
        toggle = GetComponent<UnityEngine.UI.Toggle>();
        rect = GetComponent<UnityEngine.RectTransform>();
    }
}
