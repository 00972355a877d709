/*
 * Opens the Twitter home page in the platform browser whenever twitter() is called.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SocialLinks : MonoBehaviour
{
	public virtual void twitter ()
	{
		Application.OpenURL("https://twitter.com");
	}
}
