/*
 * Hands one enemy type's fixed stats to EnemySpirit. ReInstantiate passes every constant to
 * Instantiate, raises the enemy 14 units, then calls the base ReInstantiate, and Update just
 * forwards each frame to EnemySpirit's Update.
 */
using UnityEngine;

/// <summary>
/// Element None, so no element heals it; weak to Fire like the other skeletons. At level 1 HP
/// is 15.75, giving 15, and armor is 1.
/// </summary>
public class SkeletonHellhoundEnemy : EnemySpirit
{
    // Constants
    public const int MAX_HEALTH = 15;
    public const int SPIRIT_LEVEL = 1;
    public const int ARMOR = 1;
    public const int EXP_WORTH_AMOUNT = 0;
    /// <summary>
    /// Ten kills unlock this spirit, as for Mystic Squirrel, not 999999 like Magicat.
    /// </summary>
    public const int KILLS_TO_UNLOCK = 10;
    public const WSDElements.Elements ELEMENT = WSDElements.Elements.None;
    public const WSDElements.Elements WEAKNESS = WSDElements.Elements.Fire;
    public const SpiritType SPIRIT_TYPE = SpiritType.NORMAL;
    public const int TILE_SPACE = 1;
    /// <summary>
    /// Same energy worth, 11, and armor modifier, 1.125, as Skeleton Dragon.
    /// </summary>
    public const int SPIRITUAL_ENERGY_WORTH = 11;
    public const int SAKURA_COIN = 0;
    public const string SPECIAL = "Nothing special.";
    private const SpecialType SPECIALTYPE = SpecialType.NONE;
    public const float ARMOR_PER_LEVEL_MODIFIER = 1.125f;
    public const float HP_PER_LEVEL_MODIFIER = 1.05f;
    public const string NAME = "SkeletonHellhoundEnemy";
    private const float MOVEMENT_SPEED = 60f;

    // Methods
    public override void ReInstantiate()
    {
        Instantiate(NAME, MAX_HEALTH, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE, MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE, WEAKNESS, SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);
        // The lift happens after Instantiate and before the base call; it is 14 units here,
        // against 20 for Skeleton Dragon.
        _myTransform.Translate(0, 14, 0);
        base.ReInstantiate();
    }

    private void Update()
    {
        base.Update();
    }
}
