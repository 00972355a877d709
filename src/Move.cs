/// <summary>
/// Moves the object along any enabled world axis at speed units per second, after other updates
/// have run. All enabled axes share the same speed.
/// </summary>
[System.Serializable]
public class Move : UnityEngine.MonoBehaviour
{
    public bool PosX;
    public bool PosY;
    public bool PosZ;
    public float speed;

    public virtual void Update()
    {
    }

    /// <summary>
    /// Each enabled axis is moved by its own read and write, so enabling two axes moves the object
    /// diagonally.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (PosX)
            PositionX();

        if (PosY)
            PositionY();

        if (PosZ)
            PositionZ();
    }

    public virtual void PositionX()
    {
        UnityEngine.Vector3 position = transform.position;
        // Frame-rate independent. For example, speed 2 at a 0.02-second frame moves the object by
        // 0.04; a negative speed moves it the other way.
        position.x = transform.position.x + UnityEngine.Time.deltaTime * speed;
        transform.position = position;
    }

    public virtual void PositionY()
    {
        UnityEngine.Vector3 position = transform.position;
        position.y = transform.position.y + UnityEngine.Time.deltaTime * speed;
        transform.position = position;
    }

    public virtual void PositionZ()
    {
        UnityEngine.Vector3 position = transform.position;
        position.z = transform.position.z + UnityEngine.Time.deltaTime * speed;
        transform.position = position;
    }
}
