using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CloudFlip : MonoBehaviour {
	public EDITORActThree runtime;
	public float flipTime;
	public bool test;
	
	void Update () {
		//if the PROMPT times are greater then the flip time then flip the clouds to the opposite sides
		if(runtime.runtime > flipTime){
			//allow the true flip method to happen
			// Quaternion components are written raw; y, z and w are kept from the current
			// rotation.
			transform.localRotation = new Quaternion(180,transform.localRotation.y,transform.localRotation.z, transform.localRotation.w);
			test = true;
			
		}else{
			//allow false method to happen while runtime is locked
			transform.localRotation = new Quaternion(0,transform.localRotation.y,transform.localRotation.z, transform.localRotation.w);
			test = false;
		}
	}
}
