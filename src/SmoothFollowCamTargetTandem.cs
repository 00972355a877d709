/*
 * Places target at the midpoint of two objects and stores their separation in distance, which
 * SmoothFollowCameraTandem reads for its pull-back. This object then takes the midpoint's
 * position, z included, and eases x and y toward the midpoint plus SideDistance and
 * HeightDistance.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowCamTargetTandem : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	public Transform target;
	public float distance ;
	public float HeightDistance = 5f;
	public float SideDistance = 5f;
	public float sideFollowSpeed = 2f;
	public float heightFollowSpeed = 2f;
	
	
	void FixedUpdate () {
		distance = Vector3.Distance(target1.position, target2.position);
		target.position = Vector3.Lerp(target1.position, target2.position, 0.5f);
		float height = target.position.y + HeightDistance;
		float side = target.position.x + SideDistance;
		
		// These are read before the jump to the midpoint below, so easing starts from where this
		// object stood on the last step.
		float currentHeight = this.transform.position.y;
		float currentSide = this.transform.position.x;
		
		currentHeight = Mathf.Lerp(currentHeight, height, heightFollowSpeed * Time.deltaTime);
		currentSide = Mathf.Lerp(currentSide, side, sideFollowSpeed * Time.deltaTime);
		this.transform.position = target.position;
		Vector3 pos = this.transform.position;
		pos.y = currentHeight;
		this.transform.position = pos;
		pos = this.transform.position;
		pos.x = currentSide;
		this.transform.position = pos;
	}
	
}
