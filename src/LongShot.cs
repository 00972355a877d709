/// <summary>
/// Works in edit mode as well: each frame it poses activeCamera by sampling animclip at
/// editor.runtime.
/// </summary>
[UnityEngine.ExecuteInEditMode]
[System.Serializable]
public class LongShot : UnityEngine.MonoBehaviour
{
    public editorTwo editor;
    public UnityEngine.GameObject activeCamera;
    public UnityEngine.AnimationClip animclip;

    public virtual void Update() => animclip.SampleAnimation(activeCamera, editor.runtime);
}
