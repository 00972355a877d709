/*
 * Lays out and runs a multi-scene flying level. In edit mode, the frogX and frogY sliders place
 * the frog, camera and camera target; in play mode, frogX follows the frog. Every frame it shows
 * only scenes[sceneNum] and applies that scene's color and sun angle to the camera, sun and fog.
 * It also fades the screen out past sceneEnd unless once3 is set. ResettingLevel returns the
 * camera and its target to x 0 and clears the flags.
 */
using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
[ExecuteInEditMode]

public class FlyingEditorScenes : MonoBehaviour
{

    [HideInInspector]
    public GameObject frog;
    [HideInInspector]
    public Camera cam;
    [HideInInspector]
    public GameObject camTarget;
    [HideInInspector]
    public Frog frogS;
    [HideInInspector]
    public Light sunlight;

    [Range(0, 1100)]
    public float frogX;
    [Range(1, 300)]
    public float frogY;
    public bool editing;

    [Range(0, 6)]
    public int sceneNum;


    float t1;
    float t2;

    public bool once, once2, once3;
    public UnityEvent EndCinematicBeginningEVENT;
    public UnityEvent BeginCinematicEndingEVENT;
    public UnityEvent ResettingLevelEVENT;
    public GameObject[] scenes;

    /// <summary>
    /// Both arrays are read at index sceneNum, so each needs at least sceneNum + 1 entries or
    /// Update throws.
    /// </summary>
    public Color[] color = new Color[8];
    public Vector3[] sunAngle = new Vector3[8];

    public Image screenFader;
    public int flyingEnd;
    public int sceneEnd;

    /// <summary>
    /// The lowercase name means Unity does not call this as its Start message; it runs only when
    /// called explicitly.
    /// </summary>
    public void start()
    {
        once = false;
        once2 = false;
        once3 = false;
    }

    public virtual void Update()
    {

        if (editing)
        {
            Editing();
        }
        else
        {
            Playing();

        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            editing = false;
        }

        //  Scenes
        if(!once3)
            if (frog.transform.position.x > sceneEnd)
                FadeOut();


        // This runs every frame, so a new sceneNum set in the inspector takes effect at once, in
        // edit mode too.
        for (int i = 0; i < scenes.Length; i++)
        {
            scenes[i].SetActive(i == sceneNum);
        }


        //  Scene Scenery
        cam.backgroundColor = color[sceneNum];
        sunlight.transform.eulerAngles = sunAngle[sceneNum];
        sunlight.color = color[sceneNum];
	    RenderSettings.fogColor = color[sceneNum];
    }

    //  Resetting

    public void ResettingLevel()
    {
        // Only x is reset; the y and z of the camera and its target stay where they are.
        int backtoFront = 0;
        Vector3 newPosition = cam.transform.position;
        newPosition.x = backtoFront;
        cam.transform.position = newPosition;
        int backtoFront2 = 0;
        Vector3 newPosition2 = camTarget.transform.position;
        newPosition2.x = backtoFront2;
        camTarget.transform.position = newPosition2;
        once = false;
        once2 = false;
        once3 = false;
    }

    public Type test = typeof(float);
    public Type t = typeof(float);

    public virtual void Playing()
    {
        frogX = frog.transform.position.x;
    }

    public virtual void Editing()
    {
        // The frog rides 1 above frogY, and the camera sits 5 above it and frogY + 3 behind on z;
        // a frogY of 10 places the frog at height 11 and the camera at (frogX, 15, -13).
        Vector3 newPosition = frog.transform.position;
        newPosition.x = frogX;
        frog.transform.position = newPosition;


        Vector3 newPosition2 = frog.transform.position;
        newPosition2.y = frogY +1;
        frog.transform.position = newPosition2;


        Vector3 newPosition3 = cam.transform.position;
        newPosition3.x = frogX;
        cam.transform.position = newPosition3;


        Vector3 newPosition4 = cam.transform.position;
        newPosition4.y = frogY + 5;
        cam.transform.position = newPosition4;


        Vector3 newPosition5 = cam.transform.position;
        newPosition5.z = -frogY -3;
        cam.transform.position = newPosition5;

        cam.transform.LookAt(frog.transform);


        Vector3 newPosition6 = camTarget.transform.position;
        newPosition6.x = frogX;
        camTarget.transform.position = newPosition6;
    }


    public void FadeOut()
    {

        // Color.Lerp clamps t, so once the calls add up to one second the fader is fully black and
        // stays black.
        t1 += Time.deltaTime;
        screenFader.color = Color.Lerp(Color.clear, Color.black, t1);

    }

    public void FadeIn()
    {
        // Uses unscaled time so the fade keeps moving when timeScale is 0; only alpha is
        // rewritten, so the fader's RGB is kept.
        t2 += Time.unscaledDeltaTime;
        float alphaColorChange = Mathf.Lerp(0, 1, t2);
        Color color = screenFader.color;
        color.a = alphaColorChange;
        screenFader.color = color;
    }


    public virtual void Main()
    {
    }
}
