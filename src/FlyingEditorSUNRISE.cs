using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
[ExecuteInEditMode]

public class FlyingEditorSUNRISE : MonoBehaviour
{

    public GameObject frog;
    public GameObject sunRotator;
    public Light sunLight;




    //  COLORS   

    public Color color;
    public Gradient gradient;

    public float coloreval;


    [Range(-2, 2)]
    public float o;

    public float sunToX;
    public float sunToY;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {


        // Every 500 units of frog x moves one full step along the gradient; o shifts the start, so
        // x 250 with o 0 gives 0.5.
        coloreval = frog.transform.position.x / 500 - o;



        color = gradient.Evaluate(coloreval);
        sunLight.color = gradient.Evaluate(coloreval);


        // Lerp clamps, so the sun stops at sunToX and sunToY once coloreval reaches 1 and stays at
        // 0 below 0.
        // X and Y are written in two passes, each reading back the angles the previous step set.
        Vector3 newSunRotX = sunRotator.transform.eulerAngles;
        newSunRotX.x = Mathf.Lerp(0, sunToX, coloreval);
        sunRotator.transform.eulerAngles = newSunRotX;


        Vector3 newSunRotY = sunRotator.transform.eulerAngles;
        newSunRotY.y = Mathf.Lerp(0, sunToY, coloreval);
        sunRotator.transform.eulerAngles = newSunRotY;


        RenderSettings.fogColor = gradient.Evaluate(coloreval);
        RenderSettings.ambientSkyColor = color;
    }
    public virtual void Main()
    {
    }


}
