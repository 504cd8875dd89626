/*
 * Defines a misc plushie that stacks to one and whose grade sets its colour and prices. Init
 * passes the grade to Upgrade. Grade C costs BASE_PRICE. Higher grades cost the scaled sum of two
 * plushies one grade lower, from GetCraftingItems, and each of those prices itself the same way
 * down to C.
 */
using UnityEngine;
using System.Collections.Generic;

public class KingPlushieItem : Item {
    public const string FILENAME = "KingPlushieItem";
	public const string NAME = "Alistair's Plushie";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 340;

    public KingPlushieItem() {
        Init(Item.Grade.C);
    }

    public KingPlushieItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is set first because GetCraftingItems reads it. For grade B, 340 + 340 = 680 is
    /// summed and then scaled by BUY_PRICE_MODIFIER.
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
            // Both ingredients use the grade one step below the current one in the enum.
            item1 = new KingPlushieItem(_grade - 1);
            item2 = new KingPlushieItem(_grade - 1);
        }
        else {
            // At grade C the list is two grade C plushies. Upgrade does not use it, because C uses
            // BASE_PRICE.
            item1 = new KingPlushieItem(Item.Grade.C);
            item2 = new KingPlushieItem(Item.Grade.C);
        }
        // Only item1 and item2 are assigned, so the returned list always has two entries.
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

    public override int GetMaxQuantity() {
        return 1;
    }

	public override string GetDisplayName() {
		return "Alistair's\nPlushie";
	}
	
	public override string GetDescription() {
		return "Sold for Sakura Coins or\nused for crafting";
	}
	
	public override string GetImageName() {
		return "king_plushie";
	}
}
