/*
 * In LateUpdate, after other scripts have moved rect, places rectself vertically at rect's
 * anchored y times Scale plus Offset, leaving x untouched.
 */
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
		Vector2 anchoredPosition = rectself.anchoredPosition;
		anchoredPosition.y = rect.anchoredPosition.y * Scale + Offset;
		rectself.anchoredPosition = anchoredPosition;
	}
}
