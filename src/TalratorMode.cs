/*
 * StoryMode clears and FlyingMode sets the static choiceMode flag held by UISceneLoader, which
 * keeps its value across scene loads.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TalratorMode : MonoBehaviour
{
    [NonSerialized]
    public static bool choiceMode;


    public void StoryMode()
    {
        UISceneLoader.choiceMode = false;
    }

    public void FlyingMode()
    {
        UISceneLoader.choiceMode = true;
    }

    public virtual void Main()
    {
    }
}
