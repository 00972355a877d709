/*
 * Sets a propeller's local y angle each frame from a FrogTandem's speed, larger while clicked, and
 * spins it rapidly once the FlyingEditor reaches the ending mode.
 */
using System;
using UnityEngine;

[System.Serializable]
public class propellerTandem : MonoBehaviour
{
	public FrogTandem frog;
	
	public FlyingEditor editor;



	public virtual void Update ()
	{
		if (frog.clicked) {
			Clicked ();
		} else {
			UnClicked ();
		}

		// Runs after the click branch, so End wins in the ending mode.
		if (editor.mode == Mode.cinematicEnding) {
			End ();
		}
	}

	public virtual void Clicked ()
	{
		Vector3 localRot = transform.localEulerAngles;
		localRot.y = frog.frogSpeed * 60;
		transform.localEulerAngles = localRot;
	}

	public virtual void UnClicked ()
	{
		Vector3 localRot = transform.localEulerAngles;
		// Unclicked uses a factor of 4 instead of 60; frogSpeed 2 gives 8 degrees.
		localRot.y = frog.frogSpeed * 4;
		transform.localEulerAngles = localRot;
	}

	public virtual void End ()
	{
		Vector3 localRot = transform.localEulerAngles;
		// Time.time keeps growing, so the angle advances every frame, by 5000 degrees per second.
		localRot.y = Time.time * 5000;
		transform.localEulerAngles = localRot;
	}
}
