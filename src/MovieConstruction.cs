[System.Serializable]
public class MovieConstruction : UnityEngine.MonoBehaviour
{
    public int nextLevel;
    public int nextFlyLevel;

    /// <summary>
    /// The scene load follows the play call in the same frame, with no yield. When
    /// UISceneLoader.choiceMode is true, nextFlyLevel loads; otherwise nextLevel loads.
    /// </summary>
    public virtual void Start()
    {
        UnityEngine.Handheld.PlayFullScreenMovie("TalratorConstruction.mov", UnityEngine.Color.black, UnityEngine.FullScreenMovieControlMode.Hidden);
        if (UISceneLoader.choiceMode) UnityEngine.SceneManagement.SceneManager.LoadScene(nextFlyLevel);
        else UnityEngine.SceneManagement.SceneManager.LoadScene(nextLevel);
    }
}
