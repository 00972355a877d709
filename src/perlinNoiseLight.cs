/*
 * Drives the light's intensity each frame from slowly moving Perlin noise, staying roughly between
 * 0 and 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class perlinNoiseLight : MonoBehaviour
{
	public float perlin;
	public Light sun;



	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		sun.intensity = Mathf.PerlinNoise (Time.time / 5, Time.time / 5);
	}
}
