using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FadeInUI : MonoBehaviour
{
    public Image image;

    public virtual IEnumerator Start()
    {
        // Alpha is the time since this started divided by three, so it reaches 1 after three seconds.
        float start = Time.time;
        while (image.color.a < 1)
        {
            Color color = image.color;
            color.a = (Time.time - start)/3;
            image.color = color;
yield return null;
        }
    }
}
