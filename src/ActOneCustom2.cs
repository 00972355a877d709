/*
 * Enables the animator and the movingObject script only while the EDITOR runtime is past cut, and
 * disables them otherwise, with test mirroring that state.
 */
using UnityEngine;

public class ActOneCustom2 : MonoBehaviour {
	public EDITOR editor;

	public Animator anim;

	public float cut;
	public movingObject script;
	public bool test;

	// Update is called once per frame
	void Update () {
	if (editor.runtime > cut){
			anim.enabled = true;
			test = true;
			script.enabled = true;
		} else {
			anim.enabled = false;
			test = false;
			script.enabled = false;
		}
	}
}
