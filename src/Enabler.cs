/*
 * Shows obj only while the editor's runtime is strictly greater than enable, in play and edit mode
 * alike.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]


public class Enabler : MonoBehaviour
{
    public editorTwo editor;

    public float enable;

    public GameObject obj;

    public virtual void Update()
    {
        if (editor.runtime > enable)
            obj.SetActive(true);
        else
            obj.SetActive(false);
    }



    public virtual void Main()
    {
    }
}
