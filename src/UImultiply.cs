/*
 * Each LateUpdate sets this rect's anchored y to the other rect's anchored y × speed + o and keeps
 * its x; for example, 100 × 0.5 + 10 gives 60.
 */
using UnityEngine;
using UnityEngine.UI;

public class UImultiply : MonoBehaviour

{
public RectTransform rect;

public RectTransform rectself;

public float speed;

public float o;

	public UImultiply () {
	}
	

	// Update is called once per frame
	public void LateUpdate()
	{
	rectself.anchoredPosition = new Vector2 (rectself.anchoredPosition.x,
	                                    rect.anchoredPosition.y * speed + o);
	}
}
