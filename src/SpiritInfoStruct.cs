/// <summary>
/// A spirit's stats with its gear, as returned by each spirit's GetSpiritData.
/// </summary>
public struct SpiritInfoStruct
{
    public float Damage;
    public int ArmorPenentration;
    public float Cooldown;
    public float FieldTime;
    public float SpiritualEnergy;
    public float AttackSpeed;
    public string Special;

    public SpiritInfoStruct(float damage, int armorPenetration, float cooldown, float fieldTime,
        float spiritualEnergy, float attackSpeed, string special)
    {
        Damage = damage;
        ArmorPenentration = armorPenetration;
        Cooldown = cooldown;
        FieldTime = fieldTime;
        SpiritualEnergy = spiritualEnergy;
        AttackSpeed = attackSpeed;
        Special = special;
    }
}
