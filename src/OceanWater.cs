/// <summary>
/// Runs in edit mode too. Sets the x component of localRotation to one of two values depending on
/// whether runtime.runtime has passed flipTime; test records which branch ran.
/// </summary>
[UnityEngine.ExecuteInEditMode]
[System.Serializable]
public class OceanWater : UnityEngine.MonoBehaviour
{
    public EDITOR runtime;
    public float flipTime;
    public bool test;

    public virtual void Update()
    {
        if (runtime.runtime > flipTime)
        {
            UnityEngine.Quaternion rotation = transform.localRotation;
            rotation.x = 180f;
            transform.localRotation = rotation;
            test = true;
        }
        else
        {
            UnityEngine.Quaternion rotation = transform.localRotation;
            rotation.x = 0f;
            transform.localRotation = rotation;
            test = false;
        }
    }
}
