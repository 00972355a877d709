/*
 * Sets the mesh's alpha from curve, evaluated at the time elapsed since the fade-in key of the
 * text's current entry.
 */
using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class textFadeIn : MonoBehaviour
{
	public editorTwo runtime;
	public TextMesh mesh;
	public editorText text;
	public AnimationCurve curve;
	public float test;



	public virtual void LateUpdate ()
	{
		Color color = mesh.color;
		// show indexes fadeIn, so it must stay below that array's length; test mirrors the value.
		color.a = curve.Evaluate (runtime.runtime - text.fadeIn[text.show]);
		mesh.color = color;
		
		test = curve.Evaluate (runtime.runtime - text.fadeIn[text.show]);
	}
}
