/*
 * Defines a misc item whose grade sets its colour and prices, with a stack limit of one. Init sets
 * name, quantity and type, then calls Upgrade. A grade C item costs BASE_PRICE. Higher grades cost
 * the scaled total of two copies one grade lower, built by GetCraftingItems, so pricing recurses
 * until it reaches C.
 */
using UnityEngine;
using System.Collections.Generic;

public class IciclesItem : Item {
    public const string FILENAME = "IciclesItem";
	public const string NAME = "Icicles";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 225;

    public IciclesItem() {
        Init(Item.Grade.C);
    }

    public IciclesItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade must be stored before the price loop because GetCraftingItems reads it. For grade B
    /// the total is 225 + 225 = 450, which is then scaled by BUY_PRICE_MODIFIER.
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
            // Both ingredients come from the enum value one below the current grade.
            item1 = new IciclesItem(_grade - 1);
            item2 = new IciclesItem(_grade - 1);
        }
        else {
            // The grade C recipe is not used for pricing, because Upgrade prices C directly from
            // BASE_PRICE.
            item1 = new IciclesItem(Item.Grade.C);
            item2 = new IciclesItem(Item.Grade.C);
        }
        // With only item1 and item2 ever set, the result always holds two entries.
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
		return "icicles";
	}
}
