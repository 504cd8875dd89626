/*
 * Abstract base for unlockable items, limited to one per slot. Its Upgrade does nothing unless a
 * subclass overrides it. Subclasses implement PerformUnlock to apply their effect.
 */
using System.Xml.Serialization;

[XmlInclude(typeof(UnlockRecipe))]
public abstract class Unlockable : Item
{
    protected const ItemType ITEM_TYPE = ItemType.Unlockables;

    protected Unlockable() : base() { }

    public override int GetMaxQuantity()
    {
        return 1;
    }

    /// <summary>
    /// Empty, so grade and prices stay as each subclass set them.
    /// </summary>
    public override void Upgrade(Grade grade)
    {
    }

    public abstract void PerformUnlock();
}
