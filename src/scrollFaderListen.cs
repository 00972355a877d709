/*
 * Holds references to a scrollfader, an Image and a fade value; Update does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class scrollFaderListen : MonoBehaviour
{
	public scrollfader scrollfader;
	public Image image;
	public float animFader;




	public virtual void Update ()
	{
	}
}
