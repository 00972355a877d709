/*
 * website opens a fixed game homepage in the system browser.
 */
using System;
using UnityEngine;

[Serializable]
public class Flewnstory : MonoBehaviour
{
    

    public void website()
    {
        Application.OpenURL("https://game-homepage.example");
    }
 

    public virtual void Main()
    {
    }
}
