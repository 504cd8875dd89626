/*
 * Defines a misc item that stacks to one and whose grade sets its colour and prices. Init names it
 * and passes the grade to Upgrade. At grade C the buy price is BASE_PRICE. At higher grades it is
 * the scaled sum of the buy prices of two copies one grade lower, which GetCraftingItems builds
 * and prices the same way, recursing down to C.
 */
using UnityEngine;
using System.Collections.Generic;

public class GrimReaperPlushie : Item {
    public const string FILENAME = "GrimReaperPlushie";
	public const string NAME = "Reaper's Plushie";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 550;

    public GrimReaperPlushie() {
        Init(Item.Grade.C);
    }

    public GrimReaperPlushie(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is assigned before GetCraftingItems runs because that method reads it. For grade B
    /// the buy price is (550 + 550) * BUY_PRICE_MODIFIER, and the sell price is that result times
    /// SELL_PRICE_MODIFIER.
    /// </summary>
    public override void Upgrade(Item.Grade grade) {
        SetGradeColor(grade);
        _grade = grade;
        if (Item.Grade.C == grade) {
            _buyPrice = (int)BASE_PRICE;
        }
        else {
            _buyPrice = 0;
            foreach (Item item in GetCraftingItems()) {
                if (item != null) {
                    _buyPrice += item.BuyPrice;
                }
            }
            _buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
        }
        _sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
    }

	public override List<Item> GetCraftingItems() {
        List<Item> items = new List<Item>();
        Item item1 = null;
        Item item2 = null;
        Item item3 = null;
        Item item4 = null;
        Item item5 = null;
        Item item6 = null;
        if (_grade != Item.Grade.C) {
            // Subtracting 1 from _grade gives the enum value one below it. That is the next lower
            // grade as long as Item.Grade lists its grades in ascending, consecutive order.
            item1 = new GrimReaperPlushie(_grade - 1);
            item2 = new GrimReaperPlushie(_grade - 1);
        }
        else {
            // At grade C the recipe is two more grade C plushies. Upgrade never reads it at this
            // grade, since C is priced from BASE_PRICE.
            item1 = new GrimReaperPlushie(Item.Grade.C);
            item2 = new GrimReaperPlushie(Item.Grade.C);
        }
        // Only item1 and item2 are ever set here, so the list always has exactly two entries.
        if (item1 != null) {
            items.Add(item1);
        }
        if (item2 != null) {
            items.Add(item2);
        }
        if (item3 != null) {
            items.Add(item3);
        }
        if (item4 != null) {
            items.Add(item4);
        }
        if (item5 != null) {
            items.Add(item5);
        }
        if (item6 != null) {
            items.Add(item6);
        }
        return items;
	}

    /// <summary>
    /// Caps a stack at one.
    /// </summary>
    public override int GetMaxQuantity() {
        return 1;
    }

	public override string GetDisplayName() {
		return "Reaper's\nPlushie";
	}
	
	public override string GetDescription() {
		return "Sold for Sakura Coins or\nused for crafting";
	}
	
	public override string GetImageName() {
		return "grimreaper_plushie";
	}
}
