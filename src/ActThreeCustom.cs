/*
 * Sets this object's y from a runtime-driven Lerp, in edit mode too; Lerp clamps, so with o 5 and
 * speed 10, y holds at from until runtime 5, is halfway at 10 and holds at to from 15.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ActThreeCustom : MonoBehaviour {

	public EDITOR editor;

	public float from;
	public float to;
	public float o;
	public float speed;
	
	// Update is called once per frame
	void Update () {
				
		float currentHeight = Mathf.Lerp (from, to, (editor.runtime- o)/speed);
		Vector3 pos = this.transform.position;
		pos.y = currentHeight;
		this.transform.position = pos;
	}
}
