/*
 * Each frame, also in edit mode, works out progress as (editor.runtime - startTime) / duration and
 * moves the object's world x to (percentage + offset) * m. It also sets the Image alpha from
 * curve, sampled at the local x. Example: runtime 15, startTime 10, duration 5 gives percentage 1.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[System.Serializable]
public class WritingFaderUI : MonoBehaviour {

	public Image sprite;
	public RectTransform rect;
	public editorTwo editor;
	public int startTime;
	public float duration;

	[HideInInspector]
	public float fade;
	public float m;
	public float offset;


	public AnimationCurve curve;

	public float percentage;
	public float pos;




	public virtual void  Update (){
		sprite = GetComponent<Image>();
		rect = GetComponent<RectTransform>();

		percentage = (editor.runtime - startTime)/ duration;

		// Alpha is sampled before this frame's move below, so it trails the position by one frame.
		float newAlpha = curve.Evaluate(rect.transform.localPosition.x);
		var c = sprite.color;
		c.a = newAlpha;
		sprite.color = c;

		pos = rect.transform.localPosition.x;


		var position = rect.transform.position;
		position.x = (percentage + offset)*m;
		rect.transform.position = position;

	}
}
