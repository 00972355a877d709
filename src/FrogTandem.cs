/// <summary>
/// The frog of the two-player mode; it flies as RabbitTandem does.
/// </summary>
[System.Serializable]
public class FrogTandem : RabbitTandem
{
}
