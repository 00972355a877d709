/*
 * Each frame, shrinks an image's fill and fades its alpha as lerp grows, at a rate set by speed.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ButtonLoader : MonoBehaviour {
	public Driver driver;
	public float lerp;
	public Image image;
	public float speed = 4;
	
	void Update(){
		// With speed 4, fill runs from 1 at lerp 0 to 0 at lerp 0.25.
		image.fillAmount = -(lerp*speed)+1;
		Color alpha = image.color;
		alpha.a = -(lerp*speed)+2;
		image.color = alpha;
	}
	
}
