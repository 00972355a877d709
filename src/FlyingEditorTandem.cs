/*
 * Holds frog, camera, edit-position and fade fields like the other flying editors, but Start,
 * Update and Main are empty, so the component has no per-frame effect.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class FlyingEditorTandem : MonoBehaviour
{
    public GameObject frog;

    public Camera cam;
    public Type t = typeof(float);

    [Range(0, 1100)]
    public float frogX;

    [Range(1, 300)]
    public float frogY;

    public bool editing;


    float t1;

    float t2;

    bool once;

    bool once2;

    bool once3;

    public float distance;

    public float time;

    public UnityEngine.UI.Image screenFader;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
