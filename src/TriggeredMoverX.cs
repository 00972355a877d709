/// <summary>
/// Once editor.runtime passes trigger, moves the object along world x at speed units per second,
/// after other updates, while PosX is set.
/// </summary>
[System.Serializable]
public class TriggeredMoverX : UnityEngine.MonoBehaviour
{
    public editorTwo editor;
    public float trigger;
    public bool PosX;
    public float speed;

    public virtual void LateUpdate()
    {
        // Both conditions must hold; while runtime stays at or below trigger, the object does not
        // move.
        if (PosX)
            if (editor.runtime > trigger)
                PositionX();
    }

    public virtual void PositionX()
    {
        UnityEngine.Vector3 position = transform.position;
        position.x = transform.position.x + UnityEngine.Time.deltaTime * speed;
        transform.position = position;
    }
}
