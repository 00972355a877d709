/*
 * Each frame samples Perlin noise along a diagonal and remaps it from the base range onto the
 * target range to set the sprite's alpha, and stretches the x scale to 2 plus the noise.
 */
using System;
using UnityEngine;

[Serializable]
public class Flicker : MonoBehaviour
{
    public SpriteRenderer sprite;

    public float baseStart;
    public float baseEnd = 100;
    public float targetStart;
    public float targetEnd = 1;
    
    public float noise;
    public float speed;


    public virtual void Update()
    {
        noise = Mathf.PerlinNoise(Time.time*speed, Time.time*speed);
        // With the default ranges, 0 to 100 onto 0 to 1, a noise of 0.6 gives alpha 0.006.
        float newAlpha = targetStart + (noise - baseStart) * (targetEnd - targetStart) / (baseEnd - baseStart);
        Color color = sprite.color;
        color.a = newAlpha;
        sprite.color = color;
        Vector3 transformScale = transform.localScale;
        transformScale.x = 2 + noise;
        transform.localScale = transformScale;
    }

 

    public virtual void Main()
    {
    }
}
