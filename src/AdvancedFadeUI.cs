/*
 * Fades an Image's alpha in, holds for two seconds, then fades it out, with Start running both
 * fades as nested coroutines in that order.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class AdvancedFadeUI : MonoBehaviour
{

	public Image spriteObject;
	
	public float fadeTime = 1;
	
	IEnumerator Start()
	{
		yield return StartCoroutine(FadeSpriteTex(spriteObject, fadeTime, Fade.In));
		yield return new WaitForSeconds(2);
		yield return StartCoroutine(FadeSpriteTex(spriteObject, fadeTime, Fade.Out));
	}
	

	public IEnumerator FadeSpriteTex(Image spriteObject, float timer, Fade fadeType)
	{
		float start = fadeType == Fade.In ? 0f : 1f;
		float end = fadeType == Fade.In ? 1f : 0f;
		float i = 0f;

		// i grows by deltaTime divided by timer each frame, so a timer of 1 at 60 fps takes about
		// 60 frames; Lerp clamps, so the last frame lands exactly on end.
		float step = (1 / timer);
		while (i < 1)
		{
			i += step * Time.deltaTime;
			Color tempColor = spriteObject.color;
			tempColor.a = Mathf.Lerp(start, end, i);
			spriteObject.color = tempColor;
			yield return null;
		}
	}

}
