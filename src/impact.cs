/*
 * Once no camera renders this object, destroys self after five seconds.
 */
using UnityEngine;

[System.Serializable]
public class impact : MonoBehaviour {
public GameObject self;

	public virtual void OnBecameInvisible() {
		Destroy(self, 5);
	}
}
