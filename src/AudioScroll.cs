using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class AudioScroll : MonoBehaviour {
	public editorTwo editor;
	public AudioSource audioSource;
	public float offset;
	// Update is called once per frame
	void Update () {
		// One hundredth of runtime plus offset, capped at 0.8; runtime 50 with offset 0 gives 0.5.
		audioSource.volume = Mathf.Clamp(editor.runtime/100 + offset , 0, 0.8f);
	}
}
