/*
 * Turns on up to five music objects as the runtime value on the referenced editorTwo passes each
 * object's own start threshold, checking all five every frame.
 */
using UnityEngine;

public class AUDIO : MonoBehaviour {


	public editorTwo runtime;

	public GameObject musicOne;
	public float beginMusicOne;

	public GameObject musicTwo;
	public float beginMusicTwo; 

	public GameObject musicThree;
	public float beginMusicThree; 

	public GameObject musicFour;
	public float beginMusicFour; 

	public GameObject musicFive;
	public float beginMusicFive; 

	// Update is called once per frame
	void Update () {



		// The test is strictly greater-than, so a runtime equal to a threshold does not start that
		// music, and nothing here switches an object back off.
		if (runtime.runtime > beginMusicOne) {
						musicOne.SetActive (true);
				}
		if (runtime.runtime > beginMusicTwo) {
						musicTwo.SetActive (true);
				} 
		if (runtime.runtime > beginMusicThree) {
						musicThree.SetActive (true);
				}
		if (runtime.runtime > beginMusicFour) {
						musicFour.SetActive (true);
				} 
		if (runtime.runtime > beginMusicFive) {
						musicFive.SetActive (true);
				} 
	}
}
