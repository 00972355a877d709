/*
 * Fades the attached sprite out, in edit mode too, as the editorTwo runtime passes startTime, with
 * speed setting the fade length.
 */
using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class spriteFadeOut : MonoBehaviour
{
	public SpriteRenderer sprite;
	public editorTwo editor;
	public int startTime;
	public float duration;
	[HideInInspector]
	public float fade = 0;
	public float speed;



	public virtual void Update ()
	{
		//start fade when key frame is activated
		
		sprite = GetComponent<SpriteRenderer>();
		
		Color color = sprite.color;
		color.a = -fade + 1;	
		sprite.color = color;
		
		// Alpha uses last frame's fade; runtime 15, startTime 10, speed 10 gives fade 0.5 and
		// alpha 0.5 next frame.
		fade = (editor.runtime - startTime) / speed;
	}
}
