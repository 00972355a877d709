/*
 * Runs in edit mode too; sets the z component of the local rotation to 180 while the camera object
 * is below height flip, and to 0 at or above it.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class WaterFlipFly : MonoBehaviour {

	public GameObject cam;
	public float flip;


public void Update () 
{
	if(cam.transform.position.y < flip)
	{
		transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y,
			180, transform.localRotation.w);

		return;
	}	

	if(cam.transform.position.y >= flip)
		transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y ,
			0, transform.localRotation.w);
}


}
