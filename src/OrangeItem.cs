/*
 * Defines a misc item whose grade sets its colour and prices. Init passes the grade to Upgrade.
 * Grade C costs BASE_PRICE, and each higher grade costs the scaled sum of two oranges one grade
 * lower, from GetCraftingItems, priced recursively down to C. It does not override GetMaxQuantity,
 * so it keeps the stack limit inherited from Item.
 */
using UnityEngine;
using System.Collections.Generic;

public class OrangeItem : Item {
    public const string FILENAME = "OrangeItem";
	public const string NAME = "Orange";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 185;

    public OrangeItem() {
        Init(Item.Grade.C);
    }

    public OrangeItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is stored before GetCraftingItems runs because that method reads it. For grade B the
    /// total is 185 + 185 = 370, scaled by BUY_PRICE_MODIFIER.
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
            // The ingredient grade is the enum value one below _grade.
            item1 = new OrangeItem(_grade - 1);
            item2 = new OrangeItem(_grade - 1);
        }
        else {
            // This grade C recipe is not consulted, because Upgrade prices grade C from
            // BASE_PRICE.
            item1 = new OrangeItem(Item.Grade.C);
            item2 = new OrangeItem(Item.Grade.C);
        }
        // Only two slots are ever filled, so the list has two entries.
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
		return "Fell off a tree";
	}
	
	public override string GetImageName() {
		return "orange";
	}
}
