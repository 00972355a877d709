/*
 * Fades a sprite in from the shared runtime, also in edit mode. The alpha is (runtime − startTime)
 * / speed, so with speed 50 it is full 50 units after startTime.
 */
using UnityEngine;

using UnityEngine.UI;

[ExecuteInEditMode]
public class SpriteFadeOn : MonoBehaviour
{
	public SpriteRenderer sprite;
	public editorTwo editor;

	public int startTime;
	[HideInInspector]
	public float fade;

	public float speed;
	
	// Update is called once per frame
	public void Update () 
	{
	sprite = GetComponent<SpriteRenderer>();

	// Uses the previous frame's fade, which is set below.
	sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 
			fade);
	
		fade = (editor.runtime - startTime) / speed;
	}
}
