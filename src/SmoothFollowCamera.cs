/*
 * Follows the target from behind on a smoothed path: it eases yaw and pitch toward the target's
 * angles and x and y toward the target plus side and height, then places the camera and aims it at
 * the target.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollowCamera : MonoBehaviour {
	
	public Transform target;
	public float distanceHeight = 10f;
	public float height = 5f;
	public float side = 5f;
	public float sideDamping = 2f;
	public float heightDamping = 2f;
	public float rotationDampingSide = 3f;
	public float rotationDampingHeight = 3f;
	
	
	public float currentHeight;
	
	void FixedUpdate () {
		if (!target)
			return;
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedRotationAngleUp = target.eulerAngles.x;
		float wantedHeight = target.position.y + height;
		float wantedSide = target.position.x + side;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentRotationAngleUp = transform.eulerAngles.x;
		currentHeight = transform.position.y;
		float currentSide = transform.position.x;
		// The camera's own y before smoothing, used below as a second pull-back length.
		float currentDistanceHeight = transform.position.y;
		
		
		// Yaw eases with rotationDampingHeight, and pitch eases with rotationDampingSide.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDampingHeight * Time.deltaTime);
		currentRotationAngleUp = Mathf.LerpAngle (currentRotationAngleUp, wantedRotationAngleUp, rotationDampingSide * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		currentSide = Mathf.Lerp (currentSide, wantedSide, sideDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		Quaternion currentRotationUp = Quaternion.Euler (currentRotationAngleUp, 0, 0);
		

		// Both offsets move x and y too, but the lines below overwrite them, so only z keeps them;
		// with yaw and pitch 0, distanceHeight 10 and camera y 3, z ends 13 behind the target.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distanceHeight;
		transform.position -= currentRotationUp * Vector3.forward * currentDistanceHeight;

		
		Vector3 pos = transform.position;
		pos.y = currentHeight;
		transform.position = pos;
		pos = transform.position;
		pos.x = currentSide;
		transform.position = pos;
	
		
		
		// LookAt runs after placement, so the rotation it sets is what the next step reads as the
		// current angles.
		transform.LookAt (target);
	}
}
