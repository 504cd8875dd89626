/*
 * Abstract base for enchantment-type items. It registers three subclasses for XML serialisation,
 * gives a protected Init that sets the Enchantments type, limits quantity to one, and supplies a
 * display name that subclasses override.
 */
using UnityEngine;
using System.Xml.Serialization;

[XmlInclude(typeof(EnchatStoneItem))]
[XmlInclude(typeof(OreItem))]
[XmlInclude(typeof(SakuraFlowerItem))]
public abstract class Upgrade : Item
{
    protected Upgrade() : base() { }

    /// <summary>
    /// Subclass Init methods call this before setting name, quantity and grade.
    /// </summary>
    protected void Init()
    {
        this._itemType = ItemType.Enchantments;
    }

    public override string GetDisplayName()
    {
        return "UM";
    }

    public override int GetMaxQuantity()
    {
        return 1;
    }
}
