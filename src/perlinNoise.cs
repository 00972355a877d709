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
	
	



	/// <summary>
	/// Each axis writes its position from noise centred on zero, overwriting any position set
	/// elsewhere. Strength 1 keeps the offset in roughly -0.5..0.5.
	/// </summary>
	public virtual void Update ()
	{
		float baseX = Time.time * ( xSpeed );
		float baseY = Time.time * ( ySpeed );
		float baseZ = Time.time * ( zSpeed );
		
		float offsetX = xStrength * (Mathf.PerlinNoise(baseX,baseX + 1) -0.5f);
		
		
		Vector3 localPosX;
		localPosX = transform.localPosition;
		localPosX.x = offsetX;
		transform.localPosition= localPosX;
		
		//part 2 float time
		
		float localRotX = xStrength * (Mathf.PerlinNoise(baseX,baseX + 2) -0.5f);
		
		Quaternion localRot;
		localRot = transform.localRotation;
		localRot.y = localRotX ;
		transform.localRotation = localRot;
		
		
		//part 3
		float offsetY = yStrength * (Mathf.PerlinNoise(baseY,baseY + 1) -0.5f);
		// Reads localPosition again so the x written above is kept.
		Vector3 localPosY;
		localPosY = transform.localPosition;
		localPosY.y = offsetY;
		transform.localPosition= localPosY;
		
		
		//part 4
		float localRotY = yStrength * (Mathf.PerlinNoise(baseY,baseY + 2) -0.5f);
		Quaternion localRotYZ;
		localRotYZ = transform.localRotation;
		localRotYZ.x = localRotY ;
		transform.localRotation = localRotYZ;
		
		//part 5
		
		float offsetZ = zStrength * (Mathf.PerlinNoise(baseZ,baseZ + 1) -0.5f);
		// Read again so the x and y already written this frame survive.
		Vector3 localPosYZ;
		localPosYZ = transform.localPosition;
		localPosYZ.z = offsetZ;
		transform.localPosition= localPosYZ;
		
		
	
	
		//part 6
		float localRot2 = zStrength * (Mathf.PerlinNoise(baseZ,baseZ) -0.5f);
		Quaternion localRotYZ2;
		localRotYZ2 = transform.localRotation;
		localRotYZ2.z = localRot2 ;
		transform.localRotation = localRotYZ2;
	}
}
