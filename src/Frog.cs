/// <summary>
/// The flying frog, the object named FROGMAN. It flies as RabbitTandem does and adds the food it has
/// eaten and the end of its level.
/// </summary>
[System.Serializable]
public class Frog : RabbitTandem
{
    /// <summary>
    /// Bugs eaten; Bug and BugTwo add to it, and FlyingEditor ends the level for want of food below
    /// 0.1.
    /// </summary>
    public float bugs;
    /// <summary>
    /// FlyingEditor fades to the next level once the frog is within 30 units of this.
    /// </summary>
    public UnityEngine.GameObject targetEnd;
}
