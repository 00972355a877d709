/*
 * Moves local x from start to end at speed per second, but only while the main camera's viewport x
 * is at most 1.1. Reaching exactly end puts it back at start, and OnBecameInvisible resets t.
 */
using UnityEngine;

[System.Serializable]
public class movingObjectWhaleAbove : MonoBehaviour {
	public float start;
	public float end;
	public float speed;

	public float t;
	public float inView;

	public movingObjectWhaleAbove(){
		speed = 0.8f;
	}


	public virtual void Update () 
	{


		inView = Camera.main.WorldToViewportPoint(transform.position).x;
		if(!(inView > 1.1f))
			GO();

		// Lerp clamps, so once t passes 1 the x equals end exactly. The snap does not reset t;
		// only OnBecameInvisible does.
		if(transform.localPosition.x == end){
			var pos = transform.localPosition;
			pos.x = start;
			transform.localPosition = pos;
		}

	}

	public virtual void OnBecameInvisible(){
		t = 0;
		
	}

	public virtual void GO(){
		t += Time.deltaTime *speed;
		var pos = transform.localPosition;
		pos.x = Mathf.Lerp (start, end, t);
		transform.localPosition = pos;
	}
}
