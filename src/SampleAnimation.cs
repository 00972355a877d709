/*
 * Slides a RectTransform along x by a curve. Each click flips clickSwitch between 0 and 1, and
 * Update moves t up or down by unscaled time, then places the rect at x = curve(t).
 */
using UnityEngine;

public class SampleAnimation : MonoBehaviour
{

	public RectTransform rect;
	public int clickSwitch;







    public float t;

    public AnimationCurve curve;
    public float drawerCurve;






	public void MouseClick()
	{
		 clickSwitch = (clickSwitch + 1) % 2;
	}

	public void Update()
	{
		if(clickSwitch == 1)
		Out ();
		else
		In();

		// Clamping to 0..1 keeps t from running past either end, so a reversal starts moving on
		// the next frame.
		t = Mathf.Clamp(t, 0f, 1f);

        drawerCurve = curve.Evaluate(t);

		rect.transform.position = new Vector3(drawerCurve, rect.transform.position.y, rect.transform.position.z);

	}

	public void Out()
    {
        t += Time.unscaledDeltaTime;
    }

	public void In()
    {
        t -= Time.unscaledDeltaTime;
    }
}
