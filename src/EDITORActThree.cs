/*
 * Drives a camera cut sequence from one value. runtime comes from the driver unless editorControl
 * is set, the camera is posed by sampling animclip at that time, and the shot whose interval holds
 * runtime is shown while the rest are hidden. The class runs in edit mode, so setting
 * editorControl lets the runtime slider preview shots in the editor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
[ExecuteInEditMode]


public class EDITORActThree : MonoBehaviour
{
    public Driver driver;

    public float driverValue;

    public int speed;

    [Header("RUNTIME")]
    [Range(0, 1500)]
    public float runtime;

    public bool editorControl;

    public GameObject activeCamera;
    public AnimationClip animclip;



    public int editSpeed;

    public GameObject shot0;
    [Range(0, 1500)]
    public float Cut1;

    public GameObject shot1;
    [Range(0, 1500)]
    public float Cut2;
    public GameObject shot2;
    [Range(0, 1500)]
    public float Cut3;
    public GameObject shot3;
    [Range(0, 1500)]
    public float Cut4;
    public GameObject shot4;
    [Range(0, 1500)]
    public float Cut5;
    public GameObject shot5;
    [Range(0, 1500)]
    public float Cut6;
    public GameObject shot6;



    public EDITORActThree()
    {
        speed = 350;
        runtime = 20;
    }



    public void Control()
    {
        // Maps the driver value linearly onto the timeline with an offset of 5; driverValue 0.5 at
        // speed 350 gives runtime 180.
        runtime = driver.driverValue * speed + 5;
    }

    public virtual void Update()
    {
     
        if (!editorControl)
        {
            Control();
        }

        animclip.SampleAnimation(activeCamera, runtime);


        // Cuts are expected in rising order. shot0 includes Cut1 itself, but later shots use
        // strict bounds, so when runtime equals Cut2 through Cut6 exactly, no shot is active.
        if (runtime <= Cut1)
            shot0.SetActive(true);
        else
            shot0.SetActive(false);

        if (runtime > Cut1 && runtime < Cut2)
            shot1.SetActive(true);
        else
            shot1.SetActive(false);

        if (runtime > Cut2 && runtime < Cut3)
            shot2.SetActive(true);
        else
            shot2.SetActive(false);

        if (runtime > Cut3 && runtime < Cut4)
            shot3.SetActive(true);
        else
            shot3.SetActive(false);

        if (runtime > Cut4 && runtime < Cut5)
            shot4.SetActive(true);
        else
            shot4.SetActive(false);

        if (runtime > Cut5 && runtime < Cut6)
            shot5.SetActive(true);
        else
            shot5.SetActive(false);

        if (runtime > Cut6)
            shot6.SetActive(true);
        else
            shot6.SetActive(false);



    }



    public virtual void Main()
    {
    }
}
