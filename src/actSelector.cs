/*
 * MouseDown and Cancel set or clear pressed and restart t. Each frame Update fades the Image from
 * white toward coloring while pressed, or back while not. It also holds scale 0.4 while pressed
 * and 0.5 otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class actSelector : MonoBehaviour {
    public bool pressed;

	public Image image;
	public Color coloring;
	public float t;


	public virtual void Update () {
		if(pressed == true)
			Pressed();
		else
			UnPressed();
	}



	public virtual void MouseDown(){
		pressed = true;
		t = 0;
		transform.localScale = new Vector3 (0.4f, 0.4f, 0.4f);
	}

	public virtual void Pressed(){
		// Unscaled time keeps the fade running when the time scale is zero. Lerp clamps t at 1, so
		// the fade ends after 1/8 second of real time.
		t += Time.unscaledDeltaTime *8;
		image.color = Color.Lerp (Color.white, coloring, t);
		transform.localScale = new Vector3 (0.4f, 0.4f, 0.4f);
	}



	public virtual void UnPressed(){
		t += Time.unscaledDeltaTime *8;
		image.color = Color.Lerp (coloring, Color.white, t);
		transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
	}

	public virtual void Cancel(){
		pressed = false;
		t = 0;
		transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
	}
}
