using System;
using UnityEngine;

[System.Serializable]
public class radial : MonoBehaviour
{
	public RectTransform rect;
	public RectTransform rectself;
	public float Scale;
	public float Offset;

	public void LateUpdate ()
	{
		// Linear follow: Scale 0.5, Offset 10 and y 100 give 60.
		float value = rect.anchoredPosition.y * Scale + Offset;
		Vector2 localRot;
		localRot = rectself.anchoredPosition;	
		localRot.y = value;
		rectself.anchoredPosition = localRot;
	}
}
