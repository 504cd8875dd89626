using UnityEngine;

/// <summary>
/// Element None, weak to Fire; a frail caster of the first levels. At level 1 HP is 9.45,
/// giving 9, and armor is 0. The heroine starts with it, so kills never unlock it.
/// </summary>
public class MagicatEnemy : EnemySpirit
{
    // Constants
    public const int MAX_HEALTH = 9;
    public const int SPIRIT_LEVEL = 1;
    public const int ARMOR = 1;
    public const int EXP_WORTH_AMOUNT = 0;
    public const int KILLS_TO_UNLOCK = 999999;
    public const WSDElements.Elements ELEMENT = WSDElements.Elements.None;
    public const WSDElements.Elements WEAKNESS = WSDElements.Elements.Fire;
    public const SpiritType SPIRIT_TYPE = SpiritType.NORMAL;
    public const int TILE_SPACE = 1;
    public const int SPIRITUAL_ENERGY_WORTH = 7;
    public const int SAKURA_COIN = 0;
    public const string SPECIAL = "Nothing special.";
    private const SpecialType SPECIALTYPE = SpecialType.NONE;
    public const float ARMOR_PER_LEVEL_MODIFIER = 0.5f;
    public const float HP_PER_LEVEL_MODIFIER = 1.05f;
    public const string NAME = "MagicatEnemy";
    private const float MOVEMENT_SPEED = 60f;

    // Methods
    public override void ReInstantiate()
    {
        Instantiate(NAME, MAX_HEALTH, SPIRIT_LEVEL, ARMOR, ELEMENT, SPIRIT_TYPE, MOVEMENT_SPEED, EXP_WORTH_AMOUNT, KILLS_TO_UNLOCK, TILE_SPACE, WEAKNESS, SPIRITUAL_ENERGY_WORTH, SPECIALTYPE, ARMOR_PER_LEVEL_MODIFIER, HP_PER_LEVEL_MODIFIER, SAKURA_COIN);
        // Runs after Instantiate, which sets _myTransform, and before base.ReInstantiate shows the
        // enemy.
        _myTransform.Translate(0, 15, 0);
        base.ReInstantiate();
    }

    private void Update()
    {
        base.Update();
    }
}
