/*
 * In LateUpdate, sets local y to rect's local y times m plus o; for example m 0.5, o 10 and a rect
 * y of 100 give 60.
 */
using UnityEngine;

public class ArrowMask1 : MonoBehaviour {
	public RectTransform rect;
	public float m;
	public float o;
	// Update is called once per frame
	void LateUpdate () {
		float y = (((rect.transform.localPosition.y)*m) + o);
		Vector3 s = this.transform.localPosition;
		s.y =  y;
		this.transform.localPosition = s;
	}
}
