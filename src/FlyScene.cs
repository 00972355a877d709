/*
 * Stores a scene index in thisScene; Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class FlyScene : MonoBehaviour
{
    public int thisScene;


    public virtual void Update()
    {
    }


    public virtual void Main()
    {
    }
}
