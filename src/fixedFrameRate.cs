using UnityEngine;

[System.Serializable]
public class fixedFrameRate : MonoBehaviour {
    // Use this for initialization
	public virtual void Start () {
		// VSync overrides targetFrameRate, so it must be off for the 24 fps cap to take effect.
		QualitySettings.vSyncCount = 0; // VSync must be disabled 
		Application.targetFrameRate = 24; 
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
