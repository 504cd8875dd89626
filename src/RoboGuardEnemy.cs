using UnityEngine;

/// <summary>
/// A Water shielder: never frozen, Water hits heal it, and attacks without Shield Pierce deal it
/// 0. It is weak to Lightning. At level 1 HP is 16.8, giving 16, and armor is (int)1.5 = 1.
/// </summary>
public class RoboGuardEnemy : EnemySpirit
{
    // Constants
    public const int MAX_HEALTH = 16;
    public const int SPIRIT_LEVEL = 1;
    public const int ARMOR = 1;
    public const int EXP_WORTH_AMOUNT = 0;
    public const int KILLS_TO_UNLOCK = 999999;
    public const WSDElements.Elements ELEMENT = WSDElements.Elements.Water;
    public const WSDElements.Elements WEAKNESS = WSDElements.Elements.Lightning;
    public const SpiritType SPIRIT_TYPE = SpiritType.NORMAL;
    public const int TILE_SPACE = 1;
    public const int SPIRITUAL_ENERGY_WORTH = 13;
    public const int SAKURA_COIN = 0;
    public const string SPECIAL = "Shield: only Shield Pierce attacks hurt it.";
    private const SpecialType SPECIALTYPE = SpecialType.SHIELDER;
    public const float ARMOR_PER_LEVEL_MODIFIER = 1.5f;
    public const float HP_PER_LEVEL_MODIFIER = 1.05f;
    public const string NAME = "RoboGuardEnemy";
    private const float MOVEMENT_SPEED = 60f;

    // Methods
    public override void ReInstantiate()
    {
        Instantiate(NAME, MAX_HEALTH, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE, MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE, WEAKNESS, SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);
        // Runs after Instantiate, which sets _myTransform, and before base.ReInstantiate shows the
        // enemy.
        _myTransform.Translate(0, 18, 0);
        base.ReInstantiate();
    }

    private void Update()
    {
        base.Update();
    }
}
