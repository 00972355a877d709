using UnityEngine;


[System.Serializable]
[ExecuteInEditMode]
public class CustomSmoothFollow : MonoBehaviour {
	//the location of the target
	public Transform target;
	public float speed;
	public Camera cam;
	public float o;
	public float YTilt,XTilt;
	
	/// <summary>
	/// Inside FixedUpdate Time.deltaTime returns the fixed step, so follow speed does not depend on
	/// frame rate.
	/// </summary>
	void FixedUpdate(){
		//do a lerp between the camera position.x and the target positon.x
		//then you set the target's position to the lerp
		transform.position = new Vector3(Mathf.Lerp(transform.position.x + XTilt, target.position.x, Time.deltaTime * speed), transform.position.y, transform.position.z);
		
	//use a lerp and target the event
		transform.position = new Vector3(transform.position.x, Mathf.Lerp(transform.position.y + YTilt, target.position.y, Time.deltaTime * speed), transform.position.z);
		// z = o - target y, clamped to -120..-20; o 0 and target y 50 gives -50.
		float z = Mathf.Clamp(-target.position.y + o, -120,-20);
		transform.position = new Vector3(transform.position.x, transform.position.y, z); 
		// change position on Z axis
		transform.LookAt(target.position, Vector3.up);
	}
}
