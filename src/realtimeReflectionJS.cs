/*
 * Keeps the reflection probe at the main camera's position, in edit mode too, re-rendering it each
 * frame while bake is set.
 */
using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class realtimeReflectionJS : MonoBehaviour
{
	public ReflectionProbe probe;
	public bool bake;



	public virtual void Update ()
	{
		probe.transform.position = Camera.main.transform.position;
		if (bake) {
			probe.RenderProbe();

		}
	}
}
