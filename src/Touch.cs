/*
 * While pressed, the object follows the mouse in screen coordinates each physics step. The
 * Rigidbody2D copies the scroll rect's velocity. The image alpha eases toward 1 when pressed and
 * toward 0 when released.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class Touch : MonoBehaviour
{
	
	public Image image;
	public int click;
	private float t;
	public Rigidbody2D rb2d;
		public editorTwo editor;
	public ScrollRect scroller;
	
	// Update is called once per frame
	public void FixedUpdate ()
	{
		if (click == 1)
			Track ();

		rb2d.velocity = scroller.velocity;

		// t grows by 5 per second and restarts at each press or release, so the lerp reaches its
		// target in about 0.2 seconds.
		image.color = new Color (image.color.r, image.color.g, image.color.b, Mathf.Lerp (image.color.a, click, t));

		t += Time.deltaTime * 5;
	}

	public void PointerDown()
	{
		t = 0;
		click = 1;
		// Fill shows runtime as a fraction of 200; for example, 100 gives half.
		image.fillAmount = editor.runtime / 200;

	}

	public void PointerUp()
	{
		click = 0;
		t = 0;
	}

	public void Track()
	{
		transform.position = new Vector3(Input.mousePosition.x, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, Input.mousePosition.y, transform.position.z);
	}

}
