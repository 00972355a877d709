/*
 * Moves the object's world Y and Z along two curves sampled at editor runtime minus startTime,
 * each frame and in edit mode, leaving X untouched.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CameraStoryVector3 : MonoBehaviour {

	public editorTwo editor;
	public AnimationCurve curveY,curveZ;
	public float startTime;
	
	
	// Update is called once per frame
	void Update () {
		
		transform.position = new Vector3(transform.position.x,curveY.Evaluate(editor.runtime - startTime),transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, curveZ.Evaluate(editor.runtime - startTime));

		
	}
}
