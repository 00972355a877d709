using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class ScrollSequencer1 : MonoBehaviour
{
    public editorTwo editor;
	public AnimationCurve curve;			  // gets a curve
	public float offset;					   // offset in the curve

	public direction direct;  // direction applied to

	public float inView;                      // world to screen space

	public void LateUpdate () {

        // Viewport x runs 0 at the left screen edge to 1 at the right.
        inView = Camera.main.WorldToViewportPoint(this.transform.position).x; // getting camera's centered viewing effect

		switch(direct) 						//similar to a if-else if statement
	   {
		   case direction.x : 		        // if we dragging in the X

			     // The viewport value is negated for x only, so a horizontal curve is authored
			     // over negative inputs.
			     float dragx = curve.Evaluate(-inView);

				 transform.position = new Vector3(dragx,transform.position.y, transform.position.z);    // set position
		   break;

		   case direction.y:				// if we dragging in the Y
		   
				 // Y and z use the viewport value as is.
				 float dragy = curve.Evaluate(inView);

				 transform.position = new Vector3(transform.position.x, dragy, transform.position.z);	 // set position
		   break;

		   case direction.z:				// if we dragging in the Z
		   
				 float dragz = curve.Evaluate(inView);

				 transform.position = new Vector3(transform.position.x, transform.position.y, dragz);	 // set position
		   break;

		   default:					// else...
		   break;
	   }
	}
}
