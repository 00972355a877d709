/// <summary>
/// The flying frog, the object named FROGMAN. It flies as RabbitTandem does and adds the food it has
/// eaten and the end of its level.
/// </summary>
[System.Serializable]
public class Frog : RabbitTandem
{
    /// <summary>
    /// The frog's food: Bug and BugTwo add one for each bug eaten, flying burns a tenth a second,
    /// and FlyingEditor ends the level for want of food below 0.1.
    /// </summary>
    public float bugs;
    /// <summary>
    /// FlyingEditor fades to the next level once the frog is within 30 units of this.
    /// </summary>
    public UnityEngine.GameObject targetEnd;

    /// <summary>
    /// Flies on its own power as RabbitTandem does, burning a tenth of a bug a second.
    /// </summary>
    public override void Clicked()
    {
        base.Clicked();
        bugs -= UnityEngine.Time.fixedDeltaTime / 10;
    }
}
