[System.Serializable]
public class HeadTargetLOOKING : UnityEngine.MonoBehaviour
{
    public bool seen;

    /// <summary>
    /// A trigger around the head: seen is true from a collider tagged "Bugs" entering until one
    /// leaves.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Bugs") seen = true;
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Bugs") seen = false;
    }
}
