/*
 * Runs in edit mode too; writes 180 or 0 into the z component of the local rotation, depending on
 * whether the editor runtime has passed flipTime.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class WaterFlip : MonoBehaviour {


	public editorTwo runtime;
	public float flipTime;


public void Update () 
{

		if(runtime.runtime > flipTime)
		{
		transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y ,
			180, transform.localRotation.w);

		}

		else
		{
		transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y ,
			0, transform.localRotation.w);
		}

}


}
