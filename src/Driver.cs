/*
 * Slides a UI button's x toward one of two targets, chosen from the dragging script's drag value.
 * PausePressed toggles PauseON between 0 and 1. While it is 1, Paused runs and the destination
 * stays as it was.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Driver : MonoBehaviour
{
	public DraggingScript draggingScript;
	public RectTransform button;
	public float driverValue;
	public float destination;
	public int PauseON;

	public bool b;
	public float to;
	public float from;
	
	public void PausePressed()
	{
		PauseON = (PauseON + 1) % 2;
	}

	void Update(){
		if (PauseON ==1) {
			Paused();
		}else {
			Playing();
		}

		// A fixed SmoothStep t of 0.28 closes about 19% of the remaining gap each frame.
		button.transform.position = new Vector3(Mathf.SmoothStep(button.transform.position.x, destination, 0.28f), button.transform.position.y, button.transform.position.z);
	}
    public void Playing(){
		// A drag between -1 and 1 leaves the last destination in place.
		if (draggingScript.drag > 1) {
					destination = to;
					b = true;
				}
		if (draggingScript.drag < -1) {
					destination = from;
					b = false;
				}

	}
   public void Paused(){
   }

}
