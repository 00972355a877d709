/*
 * Advances x each second by size plus a sine of time; a size below 1 lets the object move backward
 * for part of each cycle.
 */
using System;
using UnityEngine;

[Serializable]
public class Flapping : MonoBehaviour
{
    public float size;
    public float speed;


    public virtual void Update()
    {
        transform.position = new Vector3(transform.position.x + Time.deltaTime * (Mathf.Sin(Time.time * speed) + size), transform.position.y, transform.position.z);
    }


    public virtual void Main()
    {
    }
}
