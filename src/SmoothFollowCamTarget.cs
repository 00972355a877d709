/*
 * Eases this object's x and y toward the target plus xO and yO on each physics step, leaving z
 * alone; xSpeed 5 with a 0.02 s step closes 10 percent of the gap each step.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class SmoothFollowCamTarget : MonoBehaviour {
	
	public Transform target;
	public float xSpeed ;
	public float ySpeed ;
	public float xO;
	public float yO;
	
	
	void FixedUpdate () {
		Vector3 pos = this.transform.position;
		pos.x = Mathf.Lerp(this.transform.position.x, target.position.x + xO, Time.deltaTime * xSpeed);
		this.transform.position = pos;
		pos = this.transform.position;
		pos.y = Mathf.Lerp(this.transform.position.y, target.position.y + yO, Time.deltaTime * ySpeed);
		this.transform.position = pos;
	}
	
}
