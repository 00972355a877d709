/*
 * Once the EDITOR runtime passes start, slides this object along x at speed units per second,
 * scaled by deltaTime so frame rate does not change the pace.
 */
using UnityEngine;

public class BaloonNightMove : MonoBehaviour {
	public EDITOR editor;
	public GameObject obj;
	public float start;
	public float speed;

	// Update is called once per frame
	void Update () {
			if (editor.runtime > start){
				Vector3 temppos = this.transform.position;
				temppos.x = this.transform.position.x + (Time.deltaTime * speed);
				this.transform.position = temppos;
		}
	}
}
