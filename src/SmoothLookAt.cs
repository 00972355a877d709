/*
 * Each LateUpdate turns this object toward one of two targets. It faces the bug target while
 * looking.seen is true and the editor is in flying mode, and the casual target otherwise. Both
 * turns use the same damping, 6 by default, and the same up vector.
 */
using UnityEngine;

public class SmoothLookAt : MonoBehaviour

{
    //shared components
    public Transform targetBUGS;
    public Transform targetCASUAL;

    public HeadTargetLOOKING looking;

    public float damping;

    /// <summary>
    /// Up hint passed to LookRotation; it fixes the roll around the look direction.
    /// </summary>
    public Vector3 up;

    public FlyingEditor editor;




    public SmoothLookAt(){

    damping = 6.0f; 
    }

  
    public void LateUpdate ()
    {
         if (looking.seen == true && editor.mode == Mode.flying)
	   {
		  Bugs ();
	   }

	   else
	   {
		  Casual ();
	   }
  }

	public void Bugs()
	{
	    Quaternion rotation = Quaternion.LookRotation(targetBUGS.position - transform.position, up);
	    // Turns damping times the frame's seconds of the way, so the head eases toward the target.
	    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	}

	public void Casual()
	{
	   Quaternion rotation = Quaternion.LookRotation(targetCASUAL.position - transform.position, up);
	   transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	}
}
