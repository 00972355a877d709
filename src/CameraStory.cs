/*
 * Drives the chosen position axes of a camera from one animation curve, sampled at the editor's
 * runtime minus runtimeCapture. It runs in LateUpdate, after Update moves, and in edit mode as
 * well.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CameraStory : MonoBehaviour {
	public editorTwo editor;
	public GameObject cam;
	public float runtimeCapture;
	public float camRun;
	public AnimationCurve curve;
	public bool PosX, PosY, PosZ;
	
	/// <summary>
	/// Each enabled flag overwrites only its own axis, so unflagged axes keep whatever value they
	/// already hold.
	/// </summary>
	void LateUpdate(){
		
		if(PosX)
			PositionX();
		if(PosY)
			PositionY();
		if(PosZ)
			PositionZ();
	
	}
	
	public void PositionX () {
		// Example: runtime 30 with runtimeCapture 10 samples the curve at time 10.
		cam.transform.position = new Vector3(curve.Evaluate(editor.runtime - runtimeCapture),cam.transform.position.y, cam.transform.position.z);
	
	}
	public void PositionY () {
		cam.transform.position = new Vector3(cam.transform.position.x,curve.Evaluate(editor.runtime - runtimeCapture),cam.transform.position.z);
	
	}
	
	public void PositionZ () {
		cam.transform.position = new Vector3(cam.transform.position.x,cam.transform.position.y, curve.Evaluate(editor.runtime - runtimeCapture));
	
	}
	
	
}
