/*
 * Blends a sprite between two colours as the editor runtime passes startTime, with speed the
 * number of seconds the blend spans.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ColorChange : MonoBehaviour {
	public SpriteRenderer sprite;
	public editorTwo editor;
	public int startTime;
	public float speed;
	public Color color1;
	public Color color2;
	public float t;
	
	// Update is called once per frame
	void Update () {
		sprite = gameObject.GetComponent<SpriteRenderer>();
		sprite.color = Color.Lerp(color1, color2, t);
		// Color.Lerp clamps t, so outside 0..1 the colour holds at color1 or color2; runtime 15,
		// start 10 and speed 10 give t 0.5.
		t = (editor.runtime - startTime) / speed;
	}
}
