/*
 * Sets a propeller's local y angle each frame from the Frog's speed, larger while clicked, and
 * spins it rapidly once the FlyingEditor reaches the ending mode.
 */
using System;
using UnityEngine;

[System.Serializable]
public class propeller : MonoBehaviour
{
	public Frog frog;
	
	public FlyingEditor editor;

	public virtual void Update ()
	{
		if (frog.clicked) {
			Clicked ();
		} else {
			UnClicked ();
		}

		// Checked after the click branch, so in the ending mode End overrides the angle set
		// earlier in the same frame.
		if (editor.mode == Mode.cinematicEnding) {
			End ();
		}
	}

	public virtual void Clicked ()
	{
		Vector3 localRot = transform.localEulerAngles;
		// The angle is set rather than added; frogSpeed 2 gives 120 degrees.
		localRot.y = frog.frogSpeed * 60;
		transform.localEulerAngles = localRot;
	}

	public virtual void UnClicked ()
	{
		Vector3 localRot = transform.localEulerAngles;
		localRot.y = frog.frogSpeed * 4;
		transform.localEulerAngles = localRot;
	}

	public virtual void End ()
	{
		Vector3 localRot = transform.localEulerAngles;
		localRot.y = Time.time * 5000;
		transform.localEulerAngles = localRot;
	}
}
