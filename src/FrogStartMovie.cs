/// <summary>
/// Plays a full-screen movie with hidden controls when the object starts, then loads a scene by
/// build index: nextFlyLevel when UISceneLoader.choiceMode is set, nextLevel otherwise.
/// </summary>
[System.Serializable]
public class FrogStartMovie : UnityEngine.MonoBehaviour
{
    public int nextLevel;
    public int nextFlyLevel;

    public virtual System.Collections.IEnumerator Start()
    {
        UnityEngine.Handheld.PlayFullScreenMovie("FrogStart.mov", UnityEngine.Color.black, UnityEngine.FullScreenMovieControlMode.Hidden);
        // Yields one frame after starting the movie, before the scene is chosen.
        yield return null;
        if (UISceneLoader.choiceMode) UnityEngine.SceneManagement.SceneManager.LoadScene(nextFlyLevel);
        else UnityEngine.SceneManagement.SceneManager.LoadScene(nextLevel);
    }
}
