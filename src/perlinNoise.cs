/*
 * Shakes the object each frame with Perlin noise, driving each local position axis and one raw
 * quaternion component from that axis's strength and speed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class perlinNoise : MonoBehaviour
{
	//x
    [Header("X")]
	[Range(0.0f, 1.0f)]
	public float xStrength;
	[Range(0.0f, 4.0f)]
	public float xSpeed;
	
	//y
	[Header("Y")]
	[Range(0.0f, 10.0f)]
	public float yStrength;
	[Range(0.0f, 4.0f)]
	public float ySpeed;
	
	//z
	[Range(0.0f, 1.0f)]
	[Header("Z")]
	public float zStrength;
	[Range(0.0f, 4.0f)]
	public float zSpeed;
	
	



	public virtual void Update ()
	{
		// Each axis has its own time base, so a speed of 0 freezes that axis on one constant noise
		// sample.
		float baseX = Time.time * ( xSpeed );
		float baseY = Time.time * ( ySpeed );
		float baseZ = Time.time * ( zSpeed );

		Vector3 localPosX = transform.localPosition;
		// PerlinNoise returns roughly 0..1, so subtracting 0.5 centres the offset on zero;
		// strength 0.4 keeps x within about ±0.2.
		localPosX.x = xStrength * (Mathf.PerlinNoise(baseX,baseX + 1) -0.5f);
		transform.localPosition= localPosX;

		Quaternion localRot = transform.localRotation;
		// A quaternion component is written directly rather than an angle, and the x settings
		// drive both this and the x position.
		localRot.y = xStrength * (Mathf.PerlinNoise(baseX,baseX + 2) -0.5f);
		transform.localRotation = localRot;
		
		
		Vector3 localPosY = transform.localPosition;
		localPosY.y = yStrength * (Mathf.PerlinNoise(baseY,baseY + 1) -0.5f);
		transform.localPosition= localPosY;
		
		
		Quaternion localRotYZ = transform.localRotation;
		localRotYZ.x = yStrength * (Mathf.PerlinNoise(baseY,baseY + 2) -0.5f);
		transform.localRotation = localRotYZ;
		
		
		Vector3 localPosYZ = transform.localPosition;
		localPosYZ.z = zStrength * (Mathf.PerlinNoise(baseZ,baseZ + 1) -0.5f);
		transform.localPosition= localPosYZ;

		Quaternion localRotYZ2 = transform.localRotation;
		// Samples (baseZ, baseZ) instead of the +1 offset used for z position, so the two read
		// different noise points.
		localRotYZ2.z = zStrength * (Mathf.PerlinNoise(baseZ,baseZ) -0.5f);
		transform.localRotation = localRotYZ2;
	}
}
