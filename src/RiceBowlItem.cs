/*
 * Defines a misc item whose grade sets its colour and prices. Init passes the grade to Upgrade.
 * Grade C costs BASE_PRICE. Each higher grade costs the scaled sum of two bowls one grade lower,
 * from GetCraftingItems, priced recursively down to C. Without a GetMaxQuantity override, its
 * stack limit is whatever Item provides.
 */
using UnityEngine;
using System.Collections.Generic;

public class RiceBowlItem : Item {
    public const string FILENAME = "RiceBowlItem";
	public const string NAME = "Rice Bowl";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 345;

    public RiceBowlItem() {
        Init(Item.Grade.C);
    }

    public RiceBowlItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is set before the loop because GetCraftingItems picks the ingredient grade from it.
    /// For grade B, 345 + 345 = 690 is summed and then scaled by BUY_PRICE_MODIFIER.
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
            // Each bowl is built one enum step below _grade.
            item1 = new RiceBowlItem(_grade - 1);
            item2 = new RiceBowlItem(_grade - 1);
        }
        else {
            // This grade C recipe is not read by Upgrade, which uses BASE_PRICE for grade C.
            item1 = new RiceBowlItem(Item.Grade.C);
            item2 = new RiceBowlItem(Item.Grade.C);
        }
        // Only item1 and item2 are ever assigned, so the list always has two entries.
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

	public override string GetDisplayName() {
		return NAME;
	}

	public override string GetDescription() {
		return "Are you kidding me?";
	}

	public override string GetImageName() {
		return "rice_bowl";
	}
}
