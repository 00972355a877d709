/*
 * Cycles one colour over time and pushes it to the fog, the ambient light, a set of sprites and a
 * particle material, while rotating a sky wheel in step with the same point in the cycle.
 */
using UnityEngine;

public class ActOneCustom : MonoBehaviour {
	public editorTwo editor;

	public float speed;

	public GameObject skyWheel;

	public SpriteRenderer spriteFog;
	public SpriteRenderer dustWide1;
	public SpriteRenderer dustWide2;
	public SpriteRenderer dustWide3;
	public SpriteRenderer dustWide4;
	public SpriteRenderer dustWide5;
	public SpriteRenderer dustWide6;
	public SpriteRenderer whale;
	public SpriteRenderer ground1;
	public SpriteRenderer ground2;
	public SpriteRenderer ground3;
	public SpriteRenderer ground4;
	public SpriteRenderer ground5;
	public SpriteRenderer ground6;

	public Gradient gradient;
	public Color color1;
	public Gradient gradient2;
	public Color color2;
	public float coloreval;

	public Material particleTex;
	// Update is called once per frame
	void Update () {


		// This uses the coloreval computed on the previous frame, because it is recomputed below;
		// a value of 0.25 gives a 90 degree z angle.
		float rotationz = coloreval*360;
		Vector3 wheelAngles = skyWheel.transform.eulerAngles;
		wheelAngles.z = rotationz;
		skyWheel.transform.eulerAngles = wheelAngles;

		// The fractional part of time times speed keeps the value in 0 to 1 for Gradient.Evaluate;
		// with speed 0.05 the cycle repeats every 20 seconds.
		coloreval = (Time.time * speed) %1;
		color1 = gradient.Evaluate(coloreval);
		color2 = gradient2.Evaluate(coloreval);
		RenderSettings.fogColor =  color1;
		spriteFog.color = color1;
		dustWide1.color  = color1;
		dustWide2.color = color1;
		dustWide3.color = color1;
		dustWide4.color = color1;
		dustWide5.color = color1;
		dustWide6.color = color1;
		whale.color = color1;
		ground1.color = color1;
		ground2.color = color1;
		ground3.color = color1;
		ground4.color = color1;
		ground5.color = color1;
		ground6.color = color1;
		RenderSettings.ambientSkyColor = color1;
		// Both the emission and main colour properties are set on the material itself, so every
		// renderer using this material changes with it.
		particleTex.SetColor("_EmissionColor", color1);
		particleTex.SetColor("_Color", color1);

	}

}
