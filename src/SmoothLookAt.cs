using UnityEngine;

public class SmoothLookAt : MonoBehaviour

{
    //shared components
    public Transform targetBUGS;
    public Transform targetCASUAL;

    public HeadTargetLOOKING looking;

    public float damping;

    public Vector3 up;

    public FlyingEditor editor;




    public SmoothLookAt(){

    damping = 6.0f; 
    }

  
    public void LateUpdate ()
    {
         // Bugs are tracked only while one is seen and the editor is in flying mode.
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
	    // Slerp clamps its fraction to 1, so a damping of 1 or more turns fully in one frame.
	    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, damping);
	}

	public void Casual()
	{
	   Quaternion rotation2 = Quaternion.LookRotation(targetCASUAL.position - transform.position, up);
	   transform.rotation = Quaternion.Slerp(transform.rotation, rotation2, damping);
	}
}
