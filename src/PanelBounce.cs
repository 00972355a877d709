/// <summary>
/// Eases the first blend shape of a skinned mesh toward 0 while the toggle is on and toward 100
/// while it is off.
/// </summary>
[System.Serializable]
public class PanelBounce : UnityEngine.MonoBehaviour
{
    public UnityEngine.UI.Toggle toggle;
    public UnityEngine.UI.Toggle togglecomp;
    public bool isOnToggle;
    public float actScrollValue;
    public float newPoint;
    public UnityEngine.SkinnedMeshRenderer meshRend;
    public float concave;

    public virtual void Update()
    {
        isOnToggle = toggle.GetComponent<UnityEngine.UI.Toggle>().isOn;
        // Covers 3×deltaTime of the remaining gap per frame, so it slows as it nears the target.
        concave = UnityEngine.Mathf.Lerp(concave, newPoint, UnityEngine.Time.deltaTime * 3f);
        meshRend.SetBlendShapeWeight(0, concave);
        // Set after the blend is applied, so a change of the toggle shows one frame later.
        if (isOnToggle)
            newPoint = 0f;
        else
            newPoint = 100f;
    }
}
