/*
 * Snaps a vertical ScrollRect to tenths: while the mouse is held lerp follows the scroll position,
 * and once released it eases toward the nearest tenth clamped to 0..0.4, enabling the matching
 * entry in both button arrays.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class scrollDamper : MonoBehaviour
{
	public ScrollRect scrollrect;
	public float actScrollValue;
	public bool scrollclicked;

	public float lerp;
	public float state;
	
	public float stateCheck;
	public float stateChecker;



	public int speed = 10;
	
	public GameObject [] buttons;
	public GameObject [] buttons2;

	public virtual void Update ()
	{
		//press/slide
		if (Input.GetMouseButtonDown (0)) {
			scrollclicked = true;
		}
		if (Input.GetMouseButtonUp (0)) {
			scrollclicked = false;
		}
		
		
		// Rounds to the nearest tenth, so 0.27 becomes 0.3.
		state = Mathf.Round(scrollrect.verticalNormalizedPosition * 10 ) / 10;
		
		
		actScrollValue = scrollrect.verticalNormalizedPosition;
		
		if (scrollclicked) {
			lerp = scrollrect.verticalNormalizedPosition;
		}
		
		if (scrollclicked == false) {
			// SmoothStep with t = deltaTime * speed moves lerp part way each frame; at 60 fps and
			// speed 10, t is about 0.17.
			lerp = Mathf.SmoothStep (lerp, Mathf.Clamp(state, 0 , 0.4f), Time.deltaTime * speed);
			scrollrect.verticalNormalizedPosition = lerp;
		}
		
		
		//actbutton
		
		stateCheck = state * 10;

		// buttons2 must be at least as long as buttons; entry i is active only when stateCheck
		// equals i exactly.
		for (int i = 0; i < buttons.Length; i++) {
			buttons [i].SetActive (i == stateCheck);
			buttons2[i].SetActive(i == stateCheck);
			
		}
	}
}
