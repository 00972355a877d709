/// <summary>
/// After other updates, sets this rect's y to a scaled copy of rect's y plus an Offset. The Offset
/// is chosen by which tenth of the range 0 to 0.5 the scroll state falls in.
/// </summary>
[System.Serializable]
public class Masktest : UnityEngine.MonoBehaviour
{
    public UnityEngine.RectTransform rect;
    public UnityEngine.RectTransform rectself;
    public scrollDamper scrollstate;
    public float Scale;
    public float Offset;
    public float state;

    public virtual void LateUpdate()
    {
        state = scrollstate.state;
        UnityEngine.Vector2 anchoredPosition = rectself.anchoredPosition;
        // Uses the Offset chosen on the previous frame, because the new one is picked below.
        anchoredPosition.y = rect.anchoredPosition.y * Scale + Offset;
        rectself.anchoredPosition = anchoredPosition;
        // At a shared boundary such as 0.1, both bands match and the later one wins. A state of
        // 0.25 gives 860. A state outside 0 to 0.5 keeps the last Offset.
        if (state >= 0f && state <= 0.1f)
            Offset = -44f;

        if (state >= 0.1f && state <= 0.2f)
            Offset = 405f;

        if (state >= 0.2f && state <= 0.3f)
            Offset = 860f;

        if (state >= 0.3f && state <= 0.4f)
            Offset = 1307f;

        if (state >= 0.4f && state <= 0.5f)
            Offset = 1763f;
    }
}
