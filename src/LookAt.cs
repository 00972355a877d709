/// <summary>
/// Turns the object toward the world origin every frame, also in edit mode.
/// </summary>
[UnityEngine.ExecuteInEditMode]
[System.Serializable]
public class LookAt : UnityEngine.MonoBehaviour
{
    public virtual void Update() => transform.LookAt(UnityEngine.Vector3.zero);
}
