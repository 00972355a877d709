using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class letterboxing : MonoBehaviour {
    public FlyingEditor editor;
    public RectTransform rectUpper;
    public RectTransform rectLower;
	public Image text;
	public Image endText;
	public float f;
	public float s;
	public bool noFood;

    public int setting;


	/// <summary>
	/// Flips between 0 and 1 on each call.
	/// </summary>
	public virtual void Event (){
		setting = (setting+1)%2;
	}

	public virtual void NoFood (){
		noFood = true;
	}

	// Update is called once per frame
	public virtual void Update () {
		// Starts a new coroutine every frame in place of the last one, so f takes one step a frame;
		// each one exits at once when f is already past its limit.
		StopAllCoroutines();
		if(setting == 1)
			StartCoroutine(Opening());
		else 
			StartCoroutine(Closing());
	}

	/// <summary>
	/// Shrinks the bars and fades the text together, over s seconds from 1 to 0.
	/// </summary>
	public virtual IEnumerator Opening()
	{
			while(f > 0){
        	// f can drop slightly below 0 on the last step.
        	f -= Time.deltaTime /s;
        	rectUpper.localScale = new Vector3(rectUpper.localScale.x, f, rectUpper.localScale.z);
			rectLower.localScale = new Vector3(rectLower.localScale.x, f, rectLower.localScale.z);
			text.color = new Color(text.color.r, text.color.g, text.color.b, f);

			yield return null; 
    		}
	}

	public virtual IEnumerator Closing()
	{
			// Grows the bars back over s seconds; endText shows only after NoFood.
			while(f < 1){
        	f += Time.deltaTime /s;
        	rectUpper.localScale = new Vector3(rectUpper.localScale.x, f, rectUpper.localScale.z);
			rectLower.localScale = new Vector3(rectLower.localScale.x, f, rectLower.localScale.z);
			if(noFood == true){
			endText.color = new Color(endText.color.r, endText.color.g, endText.color.b, f);
			}
			yield return null; 
    		}
	}
}
