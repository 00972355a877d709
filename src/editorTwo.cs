using UnityEngine;

/// <summary>
/// Runs in edit mode, so the story timeline follows the camera while editing.
/// </summary>
[ExecuteInEditMode]
[System.Serializable]
public class editorTwo : MonoBehaviour {
    public float runtime;
    public Transform renderCam;
	// Use this for initialization
	public virtual void Start () {
		// Resets the camera to x 0 on start, so the timeline starts at 0.
        var pos = renderCam.position;
        pos.x = 0;
        renderCam.position = pos;

	}
	
	// Update is called once per frame
	public virtual void Update () {
		// The timeline is the camera's x position, not elapsed time.
		runtime = renderCam.position.x;
	}
}
