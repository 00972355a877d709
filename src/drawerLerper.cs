/*
 * Each frame sets the x scale to curve(bezier.t) * 200 and keeps y and z; a curve value of 0.5
 * gives 100.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class drawerLerper : MonoBehaviour {
	public SampleAnimation bezier;
	public Image image;
	public AnimationCurve curve;



	// Update is called once per frame
	public virtual void Update () {

		transform.localScale = new Vector3(curve.Evaluate(bezier.t)*200, transform.localScale.y, transform.localScale.z);
	}
}
