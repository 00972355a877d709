/*
 * Fades writing in and then out around the shared runtime, also in edit mode. percentage is
 * elapsed time over duration; the alpha rises over the first fifth and falls over the last fifth.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class WritingFader : MonoBehaviour
{
	public SpriteRenderer sprite;
	public editorTwo editor;

	public int startTime;
	public float duration;

	[HideInInspector]
	public float fade;

	public float percentage;
	
	// Update is called once per frame
	public void Update () 
	{
	sprite = GetComponent<SpriteRenderer>();

	// Applies the previous frame's fade before computing the new one.
	sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 
			fade);

		percentage = (editor.runtime - startTime) / duration;

		// Example: duration 100 and 10 elapsed give percentage 0.1 and fade 0.5.
		if(editor.runtime < startTime + duration / 2)
			fade = Mathf.Lerp(0, 1, percentage * 5);

		else
			fade = Mathf.Lerp(1, 0, (percentage - 0.8f) * 5);
	}
}
