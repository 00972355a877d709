/*
 * Picks the sprite from the object's horizontal viewport position, so moving across the screen
 * steps through the array.
 */
using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class spriteSequencer : MonoBehaviour
{
	public SpriteRenderer spriteRen;
	public int run;
	public int offset;
	
	public int speed;
	public Sprite [] sprite;



	public virtual void Update ()
	{
		spriteRen = GetComponent<SpriteRenderer> ();

		// Speed 10 and offset 2 at viewport x 0.5 give 5 - 2 = 3; the clamp keeps the index inside
		// the array.
		run = Mathf.Clamp (Mathf.RoundToInt (Camera.main.WorldToViewportPoint (transform.position).x * speed) - offset, 0, sprite.Length - 1);


		spriteRen.sprite = sprite [run];

	}
}
