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
		float rot = size * Mathf.Sin (Time.time * speedY) + offsetY;
		Vector3 localRot;
		localRot = transform.localPosition;
		localRot.y = (rot);
		transform.localPosition = localRot;

		//sin x
		float rot2 = size * Mathf.Sin (Time.time * speedX) + offsetX;
		localRot = transform.localPosition;
		localRot.x = (rot2);
		transform.localPosition = localRot;
	}
}
