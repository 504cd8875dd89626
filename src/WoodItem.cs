/*
 * Defines Wood, a misc item limited to one per slot and priced from its recipe. Init sets name,
 * quantity and the Misc type, then calls Upgrade. Upgrade uses BASE_PRICE (195) at grade C. Any
 * other grade is the rounded, modified sum of the two lower-grade wood items from
 * GetCraftingItems, whose own construction prices each grade down to C.
 */
using System.Collections.Generic;
using UnityEngine;

public class WoodItem : Item
{
    public const string FILENAME = "WoodItem";

    public const string NAME = "Wood";
    public const ItemType ITEM_TYPE = ItemType.Misc;
    public const float BASE_PRICE = 195f;

    #region Constructors

    /// <summary>
    /// Create an instance of a C upgraded item
    /// </summary>
    public WoodItem()
    {
        Init(Grade.C);
    }

    /// <summary>
    /// Create an instance of an upgraded variation of this item
    /// </summary>
    /// <param name="grade"></param>
    public WoodItem(Grade grade)
    {
        Init(grade);
    }

    /// <summary>
    /// Upgrade runs after name and type so that grade, colour and both prices are set last.
    /// </summary>
    private void Init(Grade grade)
    {
        this.Name_ = NAME;
        this.ItemQuantity = 1;
        this._itemType = ITEM_TYPE;
        this.Upgrade(grade);
    }
    #endregion

    public override void Upgrade(Grade grade)
    {
        SetGradeColor(grade);
        // Stored before pricing, since GetCraftingItems derives the part grade from Grade_.
        this._grade = grade;

        #region Buy / Sell Prices
        if (grade == Grade.C)
        {
            this._buyPrice = (int)BASE_PRICE;
        }
        else
        {
            this._buyPrice = 0;
            // Each part constructs and prices itself recursively. Grade C parts give 195 + 195 =
            // 390 before BUY_PRICE_MODIFIER.
            foreach (Item i in GetCraftingItems())
            {
                if (i != null)
                    this._buyPrice += i.BuyPrice;
            }
            this._buyPrice = Mathf.RoundToInt(this._buyPrice * BUY_PRICE_MODIFIER);
        }
        // The sell price comes from the final buy price on either branch.
        this._sellPrice = Mathf.RoundToInt(this._buyPrice * SELL_PRICE_MODIFIER);
        #endregion
    }

    public override List<Item> GetCraftingItems()
    {
        List<Item> items = new List<Item>();

        Item item1 = null;
        Item item2 = null;
        Item item3 = null;
        Item item4 = null;
        Item item5 = null;
        Item item6 = null;

        // Always two wood items at Grade_ - 1, or at C when already at C. Grade C pricing never
        // calls this, which ends the recursion.
        if (this.Grade_ != Item.Grade.C)
        {
            item1 = new WoodItem(this.Grade_ - 1);
            item2 = new WoodItem(this.Grade_ - 1);
        }
        else
        {
            item1 = new WoodItem(Grade.C);
            item2 = new WoodItem(Grade.C);
        }

        if (item1 != null)
            items.Add(item1);
        if (item2 != null)
            items.Add(item2);
        if (item3 != null)
            items.Add(item3);
        if (item4 != null)
            items.Add(item4);
        if (item5 != null)
            items.Add(item5);
        if (item6 != null)
            items.Add(item6);

        return items;
    }

    public override int GetMaxQuantity()
    {
        return 1;
    }
    public override string GetDisplayName()
    {
        return "Wood";
    }
    public override string GetDescription()
    {
        return "Sold for Sakura Coins";
    }
    public override string GetImageName()
    {
        return "wood";
    }
}
