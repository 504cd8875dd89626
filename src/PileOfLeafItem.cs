/*
 * Defines a single-stack misc item whose grade sets its colour and prices. Init calls Upgrade with
 * the chosen grade. At grade C the buy price is BASE_PRICE. Above C it is the scaled total of two
 * piles one grade lower, which GetCraftingItems builds and which price themselves the same way
 * until the recursion reaches C.
 */
using UnityEngine;
using System.Collections.Generic;

public class PileOfLeafItem : Item {
    public const string FILENAME = "PileOfLeafItem";
	public const string NAME = "Leaves";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 185;

    public PileOfLeafItem() {
        Init(Item.Grade.C);
    }

    public PileOfLeafItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is set before the loop because GetCraftingItems uses it to pick the ingredient grade.
    /// For grade B, 185 + 185 = 370 is summed and then scaled by BUY_PRICE_MODIFIER.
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
            // Both piles use the grade one step below the current one in the enum.
            item1 = new PileOfLeafItem(_grade - 1);
            item2 = new PileOfLeafItem(_grade - 1);
        }
        else {
            // At grade C this recipe is unused by Upgrade, which takes BASE_PRICE instead.
            item1 = new PileOfLeafItem(Item.Grade.C);
            item2 = new PileOfLeafItem(Item.Grade.C);
        }
        // Only item1 and item2 are assigned, so exactly two entries come back.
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
		return NAME;
	}
	
	public override string GetDescription() {
		return "Sold for Sakura Coins or\nused for crafting";
	}
	
	public override string GetImageName() {
		return "pile_of_leaf";
	}
}
