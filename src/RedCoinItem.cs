/*
 * Defines a misc coin that stacks to one and whose grade sets its colour and prices. Init hands
 * the grade to Upgrade. Grade C costs BASE_PRICE. Higher grades cost the scaled buy-price sum of
 * two coins one grade lower, built by GetCraftingItems, each priced the same way down to grade C.
 */
using UnityEngine;
using System.Collections.Generic;

public class RedCoinItem : Item {
    public const string FILENAME = "RedCoinItem";
	public const string NAME = "Red Coin";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 320;

    public RedCoinItem() {
        Init(Item.Grade.C);
    }

    public RedCoinItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade must be in place before the ingredients are built, since GetCraftingItems reads it.
    /// For grade B, 320 + 320 = 640 is summed and then multiplied by BUY_PRICE_MODIFIER.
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
            // Both coins are built at the enum value one below the current grade.
            item1 = new RedCoinItem(_grade - 1);
            item2 = new RedCoinItem(_grade - 1);
        }
        else {
            // Upgrade never uses this grade C recipe, because grade C is priced from BASE_PRICE.
            item1 = new RedCoinItem(Item.Grade.C);
            item2 = new RedCoinItem(Item.Grade.C);
        }
        // With only the first two slots ever set, the list always holds two coins.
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
		return "Sold for Sakura Coins";
	}
	
	public override string GetImageName() {
		return "red_coin";
	}
}
