/*
 * Once the editor's runtime passes start, slides this object along x at speed units per second;
 * before that the object stays put.
 */
using System;
using UnityEngine;

[Serializable]
public class ElephantMove : MonoBehaviour
{
    public editorTwo editor;

    public float start;
    public float speed;



    public virtual void Update()
    {
        if (editor.runtime > start)
            transform.position = new Vector3(transform.position.x + Time.deltaTime * speed, transform.position.y, transform.position.z);
    }




        public virtual void Main()
        {
        }
    }
