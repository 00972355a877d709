/*
 * Runs in edit mode too and forces the sprite fully opaque each frame. While the object's viewport
 * x lies strictly between -2 and 2, it scales the object's x and y from its distance to the main
 * camera.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class SpriteFader : MonoBehaviour {

	public SpriteRenderer sprite;

public Vector3 inView;
	
public AnimationCurve curve;

public float distance;

public float div;

public int up;




// Update is called once per frame
public void Update () 
{
	inView = Camera.main.WorldToViewportPoint(transform.position);

    sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 
			1);

	// Viewport x runs from 0 to 1 across the screen, so scaling continues until the object is two
	// widths left of the screen or one width right of it.
	if(inView.x >= 2 || inView.x <= -2)

		return;

		Viewing ();

}

public void Viewing()
{

		distance = Vector3.Distance(Camera.main.transform.position, transform.position);

		// Example: distance 8 and up 1 give (8 / 4) × 2 = 4 on both axes.
		transform.localScale = new Vector3((distance/ 4) * (1 + up), 

		                           transform.localScale.y, transform.localScale.z);

		transform.localScale = new Vector3(transform.localScale.x, 

		                           (distance / 4) * (1 + up), transform.localScale.z);
}
}
