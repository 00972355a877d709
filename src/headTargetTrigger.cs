using UnityEngine;

[System.Serializable]
public class headTargetTrigger : MonoBehaviour {
    /// <summary>
    /// Empty; does nothing.
    /// </summary>
    public virtual void Main () {
	}
}
