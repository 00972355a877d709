/*
 * Copies the serialized TargetRotation onto the object's world rotation every frame, overriding
 * any other rotation source.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RotationFollower : MonoBehaviour
{
	public Quaternion TargetRotation;


	public virtual void Start ()
	{

	}

	public virtual void Update ()
	{
		transform.rotation = TargetRotation;
	}
}
