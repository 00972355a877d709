/*
 * Each frame sets x to -Lerp(0, 180, lerp), which is clamped to the range 0 to -180; lerp 0.25
 * gives -45.
 */
using UnityEngine;

[System.Serializable]
public class damptargetFly : MonoBehaviour {
    public Driver driver;

	public float lerp;

	public virtual void Update () {
 
		transform.position = new Vector3(-Mathf.Lerp(0, 180, lerp), transform.position.y, transform.position.z);
	}
	
}
