/*
 * Each click toggles between pausing and resuming. Pause shows the drawer and eases timeScale from
 * 1 to 0.0001 over half a real second. UnPause eases it back over three seconds and hides the
 * drawer once that ramp has finished. Both write the z of the local rotation from the
 * SampleAnimation's t.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleTimeScale : MonoBehaviour
{
	private float t1;
	private float t2;

	public int clickSwitch;
	public SampleAnimation bezier;

	public float m;
	public float o;


	public float rotation;
	public float rotoff;

	public GameObject drawer; 
	// Use this for initialization
	public ToggleTimeScale () {

	}
	

    public void MouseClick()
	{
		 clickSwitch = (clickSwitch + 1) % 2;


	}

	// Update is called once per frame
	public void Update () {
		if(clickSwitch == 1)
		Pause ();
		
		else
		UnPause ();
		}

    public void Pause()
	{
		drawer.SetActive(true);
			t2 += Time.unscaledDeltaTime * 2;

			// Unscaled time keeps the ramp moving while time is slowed; Lerp clamps t2, so
			// timeScale settles at 0.0001.
			Time.timeScale = Mathf.Lerp (1f, 0.0001f, t2);

		// Zeroing the other counter makes each switch start its ramp from the beginning.
		t1 = 0;

			transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 
			bezier.t * rotation + rotoff, transform.localRotation.w);			// offset for preference

	}

	public void UnPause()
	{
		// t1 passes 1 about three real seconds after resuming; from then on the drawer is hidden
		// each frame.
		if(t1 > 1)
		drawer.SetActive(false);

			t1 += Time.unscaledDeltaTime / 3;

			Time.timeScale = Mathf.Lerp (0.0001f, 1f, t1);

		t2 = 0;

			transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 
			bezier.t * rotation + rotoff, transform.localRotation.w);			// offset for preference
	}

}
