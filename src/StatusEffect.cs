/// <summary>
/// Status effects an attack can put on an enemy spirit.
/// </summary>
public class StatusEffect
{
    public enum Ailment
    {
        Frozen
    }
}
