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
        // Alpha is game time divided by three, so it reaches 1 three seconds after game start, not
        // after this starts.
        while (image.color.a < 1)
        {
            Color color = image.color;
            color.a = Time.time/3;
            image.color = color;
yield return null;
        }
    }
}
