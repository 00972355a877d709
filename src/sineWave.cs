/*
 * Oscillates the object's local x and y around their offsets with a shared amplitude and separate
 * speeds, leaving z alone.
 */
using System;
using UnityEngine;

[System.Serializable]
public class sineWave : MonoBehaviour
{
	public float speedY;
	public float speedX;
	public float offsetY;
	public float offsetX;
	public float size;




	public virtual void Update ()
	{
		//sin y
		Vector3 localPos = transform.localPosition;
		// Size 2 and offsetY 1 keep y within -1..3; speed is in radians per second.
		localPos.y = size * Mathf.Sin (Time.time * speedY) + offsetY;
		transform.localPosition = localPos;

		//sin x
		localPos = transform.localPosition;
		localPos.x = size * Mathf.Sin (Time.time * speedX) + offsetX;
		transform.localPosition = localPos;
	}
}
