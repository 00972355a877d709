/*
 * Each frame pins the frame's local x position to o, keeping its local y and z.
 */
using UnityEngine;
using UnityEngine.UI;


public class SplashSlider : MonoBehaviour
{

	public EDITOR editor;

	public RectTransform frame;

	public float speed;

	public float o;

	// Update is called once per frame
	public void Update () {

	frame.transform.localPosition = new Vector3(o, frame.transform.localPosition.y, frame.transform.localPosition.z);
			
	}
}
