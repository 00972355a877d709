/// <summary>
/// Fades an image to black while a toggle is on, then loads scene index 1.
/// </summary>
[System.Serializable]
public class Introduction : UnityEngine.MonoBehaviour
{
    public UnityEngine.UI.Image image;
    public UnityEngine.UI.Toggle button;

    public Introduction()
    {
    }

    public virtual void Update()
    {
        if (button.isOn)
            Load();
    }

    public virtual void Load()
    {
        // Moves a fraction of 5×deltaTime of the remaining distance each frame, so the image nears
        // black without ever reaching it exactly.
        image.color = UnityEngine.Color.Lerp(image.color, UnityEngine.Color.black, 5 * UnityEngine.Time.deltaTime);
        // Needed because the lerp never reaches alpha 1 exactly.
        if (image.color.a >= 0.95f)
            ChoosenLevel();
    }

    public virtual void ChoosenLevel() => UnityEngine.SceneManagement.SceneManager.LoadScene(1);
}
