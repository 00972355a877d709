/*
 * Every frame, in the editor as well, pushes the chosen color to the camera background, the sun
 * light and the fog, and sets the sun's rotation from sunAngle.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]

public class EditorScenery : MonoBehaviour
{
    [Header("CURRENT")]
    public Color color;

    public Vector3 sunAngle;
    public Camera cam;
    public Light sunlight;

    public FlyingEditor editor;



    public virtual void Update()
    {
        cam.backgroundColor = color;
        sunlight.transform.eulerAngles = sunAngle;
        sunlight.color = color;
        RenderSettings.fogColor = color;

    }


    public virtual void Main()
    {
    }
}
