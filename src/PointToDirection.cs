/// <summary>
/// An empty component with no fields or methods of its own.
/// </summary>
[System.Serializable]
public class PointToDirection : UnityEngine.MonoBehaviour
{
}
