/*
 * Sets the object's world X and Y Euler angles and its local Z angle each frame, in edit mode too,
 * from three curves sampled at editor runtime minus startTime.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CameraStoryRotator : MonoBehaviour {

	public editorTwo editor;
	public AnimationCurve curveX, curveY, curveZ;
	public float startTime;
	
	
	// Update is called once per frame
	void Update () {

		transform.eulerAngles = new Vector3(curveX.Evaluate(editor.runtime - startTime),transform.eulerAngles.y,transform.eulerAngles.z);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, curveY.Evaluate(editor.runtime - startTime),transform.eulerAngles.z);
		// Z is written in local space, unlike X and Y above.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, curveZ.Evaluate(editor.runtime - startTime));
		
		
	}
}
