/*
 * Switches this object's local rotation between two states around the editor's flipTime by writing
 * the x component of the rotation quaternion directly; test is true exactly when runtime is past
 * flipTime.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]

public class Flip : MonoBehaviour
{
    public EDITOR runtime;
    public float flipTime;
    

    public bool test;

    public virtual void Update()
    {
        if (runtime.runtime > flipTime)
        {
            Quaternion newQuaternion = transform.localRotation;
            newQuaternion.x = 180;
            transform.localRotation = newQuaternion;
            test = true;
        }
        else
        {
            Quaternion newQuaternion = transform.localRotation;
            newQuaternion.x = 0;
            transform.localRotation = newQuaternion;
            test = false;

        }
    }



    public virtual void Main()
    {
    }
}
