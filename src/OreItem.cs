/*
 * Defines Ore, an enchantment-type item priced from its recipe. Each constructor goes through
 * Init, which applies the Upgrade base Init for the type, sets name and quantity, then calls
 * Upgrade. Upgrade prices grade C at BASE_PRICE. Any other grade is the rounded, modified sum of
 * the two lower-grade ores from GetCraftingItems, whose own construction prices them the same way
 * down to C.
 */
using System.Collections.Generic;

using UnityEngine;

public class OreItem : Upgrade
{
    public const string FILENAME = "OreItem";

    public const string NAME = "Ore";
    public const float BASE_PRICE = 200f;

    #region Constructors
    /// <summary>
    /// Create an instance of a C upgraded item
    /// </summary>
    public OreItem()
    {
        Init(Grade.C);
    }

    /// <summary>
    /// Create an instance of an upgraded variation of this item
    /// </summary>
    /// <param name="grade"></param>
    public OreItem(Grade grade)
    {
        Init(grade);
    }

    /// <summary>
    /// Order matters: the type is set by the base Init, and Upgrade comes last to fill in grade,
    /// colour and prices.
    /// </summary>
    private void Init(Grade grade)
    {
        this.Init();
        this.Name_ = NAME;
        this.ItemQuantity = 1;
        this.Upgrade(grade);
    }
    #endregion

    public override void Upgrade(Grade grade)
    {
        SetGradeColor(grade);
        // Set before the price loop since GetCraftingItems builds its parts from Grade_ - 1.
        this._grade = grade;

        #region Buy / Sell Prices
        if (grade == Grade.C)
        {
            this._buyPrice = (int)BASE_PRICE;
        }
        else
        {
            this._buyPrice = 0;
            // Two grade C parts give 200 + 200 = 400, then scaled by BUY_PRICE_MODIFIER and
            // rounded to an int.
            foreach (Item i in GetCraftingItems())
            {
                if (i != null)
                    this._buyPrice += i.BuyPrice;
            }
            this._buyPrice = Mathf.RoundToInt(this._buyPrice * BUY_PRICE_MODIFIER);
        }
        // Applies to both branches, so grade C sells for 200 scaled by SELL_PRICE_MODIFIER.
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
        
        // The recipe is always two ores one enum step lower, or two grade C ores at C. Only non-C
        // pricing calls this, so the recursion stops at C.
        if (this.Grade_ != Item.Grade.C)
        {
            item1 = new OreItem(this.Grade_-1);
            item2 = new OreItem(this.Grade_-1);
        } else 
        {
            item1 = new OreItem(Grade.C);
            item2 = new OreItem(Grade.C);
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

    public override string GetDescription()
    {
        return "Used for upgrading and\ncrafting items.";
    }
    public override string GetImageName()
    {
        return "ore";
    }
    public override string GetDisplayName()
    {
        return "Ore";
    }
}
