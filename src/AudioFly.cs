using UnityEngine;

public class AudioFly : MonoBehaviour {
	public GameObject frog;

	public GameObject musicOne;
	public int beginMusicOne;

	// Use this for initialization
	void Start () {
		// Find runs once; with no object of that name Update throws.
		frog = GameObject.Find ("FROGMAN");
	}
	
	// Update is called once per frame
	void Update () {

		// Activation only, so music stays on if the frog moves back.
		if (frog.transform.position.x >= beginMusicOne) {
						musicOne.SetActive (true);
		} 
}
}
