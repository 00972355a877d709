/*
 * Caches the Frog component from this same object when it awakes.
 */
using System;
using UnityEngine;

[System.Serializable]
public class targetscript : MonoBehaviour
{
	public Frog frog;

	public virtual void Awake ()
	{
		frog = GetComponent<Frog>();
	}
}
