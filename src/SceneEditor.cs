/*
 * Drives scene lighting from editor.runtime, in edit mode as well as play mode. runtime / 500 − o
 * gives coloreval, which samples the gradient for the sun light, fog and ambient sky colours and
 * sets the ambient intensity. It also lerps the sun's x rotation and the sun graphic's position
 * between values derived from sunFrom and sunTo.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class SceneEditor : MonoBehaviour
{
public EDITOR editor;
public GameObject theSun;
public Light suncomp;
public GameObject sunGraphic;
public Gradient gradient;
public Color color1;
public float coloreval;
public float o;

public float sunFrom, sunTo;

public float runtime;

	// Use this for initialization
	public void Start () {
	}

	// Update is called once per frame
	public void Update () {

	// Example: runtime 250 and o 0 give 0.5, halfway along each lerp; Mathf.Lerp clamps its
	// factor, but ambientIntensity gets the raw value.
	coloreval = editor.runtime / 500 - o;

	suncomp.color = gradient.Evaluate(coloreval);

	RenderSettings.fogColor = gradient.Evaluate (coloreval);

	color1 = gradient.Evaluate(coloreval);

	theSun.transform.eulerAngles = new Vector3(Mathf.Lerp(sunFrom,sunTo, coloreval), theSun.transform.eulerAngles.y, theSun.transform.eulerAngles.z);

	sunGraphic.transform.position = new Vector3(sunGraphic.transform.position.x, 
		Mathf.Lerp (sunFrom * 30, sunTo * 100, coloreval), sunGraphic.transform.position.z);

	// Runs after the world-space write, replacing only the local x with this 50-multiplier lerp.
	sunGraphic.transform.localPosition = new Vector3(Mathf.Lerp (sunFrom * 30, sunTo * 50, coloreval), sunGraphic.transform.localPosition.y, sunGraphic.transform.localPosition.z);

	RenderSettings.ambientSkyColor = color1;
	RenderSettings.ambientIntensity = coloreval;

	}
}
