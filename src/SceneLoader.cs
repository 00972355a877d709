/*
 * Fades a screen image to black and loads another scene once the shared runtime passes sceneEnd,
 * which is 1000 by default. Start picks the target from UISceneLoader's static choiceMode: the
 * next build index in flying mode, otherwise nextStorySceneToLoad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneLoader : MonoBehaviour
{
public editorTwo runtime;
public Image screenFader;
private float t;

[Header("SCENE END")]
public int sceneEnd;
/// <summary>
/// Once set, it stays true, so the fade continues every LateUpdate.
/// </summary>
private bool endSwitch;
public bool flyingMode;

public int nextStorySceneToLoad;

public int nextLevel;

	// Use this for initialization
	public SceneLoader () {

		sceneEnd = 1000;
	}

	public void Start () {

        flyingMode = UISceneLoader.choiceMode;

        if(flyingMode)
		nextLevel = SceneManager.GetActiveScene().buildIndex + 1;

        else
        nextLevel = nextStorySceneToLoad;
	}

	// Update is called once per frame
	public void LateUpdate () {

		if(runtime.runtime > sceneEnd)
		endSwitch = true;

		if(endSwitch)
		EndScene ();

		flyingMode = UISceneLoader.choiceMode;

	}

	public void EndScene()
	{
		// At twice unscaled time, the alpha reaches 1 in about half a real second, even while
		// timeScale is near zero.
		t += Time.unscaledDeltaTime * 2;

		screenFader.color = new Color(screenFader.color.r, screenFader.color.g, screenFader.color.b, 
			Mathf.Lerp(0, 1, t));

		// The load also needs runtime to still be past sceneEnd.
		if(screenFader.color.a >= 0.99f && runtime.runtime > sceneEnd)
		SceneManager.LoadScene(nextLevel);
			
	}
}
