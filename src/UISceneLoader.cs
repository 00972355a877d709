/*
 * Runs the menu. Start fades the screen image from alpha t1 down to 0 in a coroutine. Each button
 * sets levelToLoad and raises go, after which every Update fades the image back to black and loads
 * that build index at 95% alpha. The static choiceMode carries the story or flying choice into
 * later scenes, where SceneLoader reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class UISceneLoader : MonoBehaviour
{
    /// <summary>
    /// Static, so its value carries over scene loads and is not reset when this menu loads again.
    /// </summary>
    public static bool choiceMode = false;
    public bool flyingMode;

    public Image screenfader;

    public int levelToLoad;

    public bool go;

    public float t1;

    public float t2;

    public void Start()
    {
        levelToLoad = 0;

        StartCoroutine(Main());
    }

    public IEnumerator Main()
    {
        // If t1 starts at 0 or less, the loop never runs; starting at 1, the fade takes about a
        // third of a second at 3 per second.
        while (t1 > 0)
        {
            t1 -= Time.deltaTime * 3;

            Color color = screenfader.color;

            color.a = t1;

            screenfader.color = color;

            yield return null;
        }
    }

    public void Choose()
    {
        choiceMode = !choiceMode;
    }

        public void StoryMode()
    {

        choiceMode = false;
    }

    public void FlyingMode()
    {
        choiceMode = true;
    }

    public void Update()
    {

        flyingMode = choiceMode;

        // Sound fades with the screen: alpha 0.25 gives volume 0.75.
        AudioListener.volume = 1 - screenfader.color.a;

        // go stays set, so the fade continues each frame until the new scene replaces this one.
        if (go == true)

            LoadLevel();


    }

    public void ActOne()
    {
        levelToLoad = 1;

        go = true;
    }

    public void ActTwo()
    {
        levelToLoad = 5;

        go = true;
    }

    public void ActThree()
    {
        levelToLoad = 14;

        go = true;
    }

    public void Fly()
    {
        levelToLoad = 6;

        go = true;
    }

    public void Credits()
    {
        levelToLoad = 20;

        go = true;
    }


    public void LoadLevel()
    {
       
            // Unscaled time lets the fade finish even if timeScale is near zero; alpha reaches
            // 0.95 after about 0.32 seconds.
            t2 += Time.unscaledDeltaTime * 3;

            screenfader.color = new Color(screenfader.color.r, screenfader.color.g, screenfader.color.b,
                Mathf.Lerp(0, 1, t2));

            if (screenfader.color.a >= 0.95f)
            SceneManager.LoadScene(levelToLoad);
    }
}
