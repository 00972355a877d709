/*
 * Linearly maps input from the base range onto the target range each frame, defaulting to 0..100
 * onto 0..1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class remap : MonoBehaviour
{
	public float input;
	public float output;
	public float baseStart;
	public float baseEnd;
	public int targetStart;
	public float targetEnd;



	public remap ()
	{
		baseStart = 0;
		baseEnd = 100;
		targetStart = 0;
		targetEnd = 1;
	}

	public virtual void Update ()
	{
		// Input 50 gives 0 + 50 * 1 / 100 = 0.5; equal base ends yield an infinite or NaN output.
		output = targetStart + (input - baseStart) * (targetEnd - targetStart) / (baseEnd - baseStart);
	}
}
