/*
 * Each LateUpdate picks the image's alpha source from the SampleAnimation's t: up to 0.99 it
 * follows curveFade over t, afterwards anim over the scrollDamper's raw scroll value; it also
 * slides rect's local x along curve plus offset.
 */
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



	public virtual void LateUpdate ()
	{
		if (bezier.t <= 0.99f) {
			Slide ();
		} else {
			Scroll ();
		}
		
		Vector3 localPos = rect.transform.localPosition;
		localPos.x = curve.Evaluate(bezier.t) + offset;
		rect.transform.localPosition = localPos;
	}

	public virtual void Scroll ()
	{
		Color color = image.color;
		color.a = anim.Evaluate (scroller.actScrollValue);
		image.color = color;
	}

	public virtual void Slide ()
	{
		Color color = image.color;
		color.a = curveFade.Evaluate (bezier.t);
		image.color = color;
	}
}
