/*
 * Ends a level by position. Once the object named FROGMAN reaches x >= sceneEnd (100 by default),
 * each Update fades the screen image from clear to black and loads the next build index at 95%
 * alpha. ResetLevel runs the same fade but reloads the current level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SceneLoaderFLYS : MonoBehaviour
{
	public GameObject frog;
	public Image screenFader;

	public int sceneEnd;

	public float fadeSpeed;
	private float time;

	public int nextSceneToLoad;
	public int thisLevel;

	public SceneLoaderFLYS () {

		sceneEnd = 100;
		fadeSpeed = 2f;
	}

	// Use this for initialization
	public void Start () {
	frog = GameObject.Find ("FROGMAN");

		nextSceneToLoad = Application.loadedLevel + 1;
		thisLevel = Application.loadedLevel;
        

	}
	
	// Update is called once per frame
	public void Update () {
	if(frog.transform.position.x >= sceneEnd)
	NextLevel ();
	}

	public void NextLevel()
	{
        // Uses scaled time, so with fadeSpeed 2 the fade takes about half a second at normal
        // timeScale.
        time += fadeSpeed * Time.deltaTime;

		screenFader.color = Color.Lerp(Color.clear, Color.black, time);

		// Color.Lerp clamps, so the alpha stops at 1; 0.95 is reached when time reaches 0.95.
		if(screenFader.color.a >= 0.95f)
		SceneManager.LoadScene(nextSceneToLoad);
	}

	public void ResetLevel()
	{
        time += fadeSpeed * Time.deltaTime;

		screenFader.color = Color.Lerp(Color.clear, Color.black, time);

		if(screenFader.color.a >= 0.95f)
		SceneManager.LoadScene(thisLevel);
	}
}
