/*
 * Poses the image object each frame by sampling animclip at time lerp, in seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class scrollscaler : MonoBehaviour
{
	public DrawerLerp drawer;
	public float animfader;
	public AnimationClip animclip;
	public GameObject image;
	public float lerp;



	public virtual void Update ()
	{
		animclip.SampleAnimation (image, lerp);
	}
}
