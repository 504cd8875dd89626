/// <summary>
/// Status effects an attack can put on an enemy spirit.
/// </summary>
public class StatusEffect
{
    /// <summary>
    /// Freeze and Frozen name the same ailment: attacks pass Freeze and EnemySpirit.DealDamage
    /// handles Frozen.
    /// </summary>
    public enum Ailment
    {
        Freeze,
        Frozen = Freeze
    }
}
