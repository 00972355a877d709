/// <summary>
/// Copies RightEye's world rotation each frame and adds OffsetX and OffsetY to the x and y angles;
/// z follows RightEye unchanged.
/// </summary>
[System.Serializable]
public class L_Eye : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform RightEye;
    public float OffsetX;
    public float OffsetY;

    public L_Eye()
    {
    }

    public virtual void Update()
    {
        transform.eulerAngles = RightEye.eulerAngles;
        UnityEngine.Vector3 anglesForX = transform.eulerAngles;
        anglesForX.x = RightEye.eulerAngles.x + OffsetX;
        transform.eulerAngles = anglesForX;
        UnityEngine.Vector3 anglesForY = transform.eulerAngles;
        anglesForY.y = RightEye.eulerAngles.y + OffsetY;
        transform.eulerAngles = anglesForY;
    }
}
