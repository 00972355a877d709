/// <summary>
/// Once editor.runtime passes playMovieBegin, fades a full-screen image from clear to black along a
/// curve. When the curve reaches 0.95, the movie object is shown.
/// </summary>
[System.Serializable]
public class ScreenFadeMovie : UnityEngine.MonoBehaviour
{
    public EDITOR editor;
    public UnityEngine.UI.Image screenFader;
    public bool playMovie;
    public float playMovieBegin;
    private float step;
    public UnityEngine.AnimationCurve curve;
    private float lerp;
    public UnityEngine.GameObject movie;

    public virtual void Update()
    {
        if (editor.runtime > playMovieBegin)
            playMovie = true;
        else
        {
            playMovie = false;
            // Resets the fade so it starts again if runtime falls back below the threshold.
            step = 0f;
        }

        if (playMovie)
            PlayMovie();
    }

    public virtual void PlayMovie()
    {
        // The curve is read at 3 units per second, so its first second of x covers a third of a
        // second.
        step += UnityEngine.Time.deltaTime * 3;
        lerp = curve.Evaluate(step);
        screenFader.color = UnityEngine.Color.Lerp(UnityEngine.Color.clear, UnityEngine.Color.black, lerp);
        // The movie object stays hidden on any frame where the curve is below 0.95, including dips
        // after it has been reached.
        if (lerp >= 0.95f)
            movie.SetActive(true);
        else
            movie.SetActive(false);
    }
}
