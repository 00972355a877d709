using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CinemaTarget : MonoBehaviour {
	public FlyingEditor editor;
	public Vector3 pos;
	[Header("ROTATION")]
	public Vector3 rot;
	// Update is called once per frame
	void Update () {
		// Runs in edit mode too, so the inspector pos and rot override any other movement each
		// frame.
		transform.position = pos;
		transform.eulerAngles = rot;
	}
}
