/*
 * Writes a slowly growing, wrapping value into the local rotation's z quaternion component each
 * frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class planetWide : MonoBehaviour
{
	public float rot;


	public virtual void Start ()
	{

	}

	public virtual void Update ()
	{
		Quaternion localRot = transform.localRotation;
		localRot.z =	 rot;
		transform.localRotation = localRot;
		
		
		// Wraps back to 0 every 225 seconds, and is applied on the following frame.
		rot = (Mathf.Repeat (Time.time / 750, 0.3f));
	}
}
