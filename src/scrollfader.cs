using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class scrollfader : MonoBehaviour
{
	public Image image;
	public RectTransform rect;
	public scrollDamper scroller;
	public AnimationCurve anim;
	public AnimationCurve curve;
	public AnimationCurve curveFade;
	public float offset;
	public SampleAnimation bezier;



	/// <summary>
	/// Until bezier.t passes 0.99, alpha follows the slide curve; after that it follows the scroll
	/// position.
	/// </summary>
	public virtual void LateUpdate ()
	{
		if (bezier.t <= 0.99f) {
			Slide ();
		} else {
			Scroll ();
		}
		
		// x is set every frame, whichever branch ran.
		float rectCurve = curve.Evaluate(bezier.t) + offset;
		Vector3 localPos;
		localPos = rect.transform.localPosition;
		localPos.x = rectCurve;
		rect.transform.localPosition = localPos;
	}

	public virtual void Scroll ()
	{
		float scrollvalue = scroller.actScrollValue;
		float value = anim.Evaluate (scrollvalue);

		Color color;
		color = image.color;	
		color.a = value;
		image.color = color;
	}

	public virtual void Slide ()
	{
		float curvevalue = curveFade.Evaluate (bezier.t);
		Color color;
		color = image.color;	
		color.a = curvevalue;
		image.color = color;
	}
}
