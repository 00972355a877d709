[System.Serializable]
public class L_Eye : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform RightEye;
    public float OffsetX;
    public float OffsetY;

    public L_Eye()
    {
    }

    /// <summary>
    /// The left eye copies the right eye's rotation, then adds fixed x and y offsets. Its z angle
    /// always equals the right eye's.
    /// </summary>
    public virtual void Update()
    {
        transform.eulerAngles = RightEye.eulerAngles;
        float angleX;
        angleX = RightEye.eulerAngles.x + OffsetX;
        UnityEngine.Vector3 anglesForX = transform.eulerAngles;
        anglesForX.x = angleX;
        transform.eulerAngles = anglesForX;
        float angleY;
        angleY = RightEye.eulerAngles.y + OffsetY;
        UnityEngine.Vector3 anglesForY = transform.eulerAngles;
        anglesForY.y = angleY;
        transform.eulerAngles = anglesForY;
    }
}
