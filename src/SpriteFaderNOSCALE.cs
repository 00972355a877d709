/*
 * Runs in edit mode too; each frame it records the object's viewport position in inView and sets
 * the sprite's alpha to 1, keeping its colour.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class SpriteFaderNOSCALE : MonoBehaviour {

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
}


}
