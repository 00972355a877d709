/*
 * Tints three cloud sprites with one gradient colour, picked each frame (and in edit mode) from
 * the first cloud's horizontal viewport position.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CloudColor : MonoBehaviour {
	public float inView;
	public Gradient gradient;
	public Color color;
	public SpriteRenderer cloud1,cloud2, cloud3;
	public float offset;
	
	void Update () {
		// Example: viewport x 0.8 with offset 0.1 gives 0.4 - 0.1 = 0.3.
		inView = Camera.main.WorldToViewportPoint(cloud1.transform.position).x/2 - offset;
		color = gradient.Evaluate(inView);
		cloud1.color  = color;
		cloud2.color =  color;
		cloud3.color = color;
	}
}
