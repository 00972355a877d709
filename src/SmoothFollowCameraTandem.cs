/*
 * Follows the tandem target like a single-target smooth follow, but the pull-back distance grows
 * with the spread of the pair, read from the SmoothFollowCamTargetTandem on targetOBJECT. It eases
 * yaw, pitch, x and y, places the camera behind target, then aims at it.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowCameraTandem : MonoBehaviour {
	
	public Transform target;
	public GameObject targetOBJECT;
	public float distance = 10f;
	public float distanceOffset ;
	
	public float height = 5f;
	public float side = 5f;
	public float sideDamping = 2f;
	public float heightDamping = 2f;
	public float rotationDampingSide = 3f;
	public float rotationDampingHeight = 3f;

	void FixedUpdate () {
		if (!target)
			return;
		
		// Half the separation plus distanceOffset; targets 20 apart with an offset of 4 give 14.
		// targetOBJECT must carry that component, or reading distance throws.
		distance = (targetOBJECT.GetComponent<SmoothFollowCamTargetTandem>().distance/2)+ distanceOffset;
		
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedRotationAngleUp = target.eulerAngles.x;
		float wantedHeight = target.position.y + height;
		float wantedSide = target.position.x + side;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentRotationAngleUp = transform.eulerAngles.x;
		float currentHeight = transform.position.y;
		float currentSide = transform.position.x;
		// The camera's y before smoothing, used as the pull-back length along the pitch direction.
		float currentDistanceHeight = transform.position.y;
		
		
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDampingHeight * Time.deltaTime);
		currentRotationAngleUp = Mathf.LerpAngle (currentRotationAngleUp, wantedRotationAngleUp, rotationDampingSide * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		currentSide = Mathf.Lerp (currentSide, wantedSide, sideDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		Quaternion currentRotationUp = Quaternion.Euler (currentRotationAngleUp, 0, 0);
		

		// The x and y from both offsets are overwritten below, so only z keeps them; with yaw and
		// pitch 0, distance 14 and camera y 3, the camera ends 17 behind the target on z.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position -= currentRotationUp * Vector3.forward * currentDistanceHeight;

		
		Vector3 pos = transform.position;
		pos.y = currentHeight;
		transform.position = pos;
		pos = transform.position;
		pos.x = currentSide;
		transform.position = pos;
		
		
		// Aiming happens after placement, so the next step reads this rotation as its current
		// angles.
		transform.LookAt (target);
	}
}
