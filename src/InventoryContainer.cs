using System.Collections.Generic;

/// <summary>
/// A list of items written to XML with the profile (bag, recipes, data fragments). Stacking and
/// bag space are checked by PlayerCharacter before an item is added here.
/// </summary>
public class InventoryContainer
{
    public List<Item> InventoryList_;

    public InventoryContainer()
    {
        InventoryList_ = new List<Item>();
    }

    /// <summary>
    /// Adds the item as a new entry.
    /// </summary>
    public void AddToInventory(Item item)
    {
        InventoryList_.Add(item);
    }
}
