/*
 * Defines a single-stack misc plushie whose grade sets its colour and prices. Init calls Upgrade
 * with the requested grade. A grade C plushie costs BASE_PRICE. Above C, the buy price is the
 * scaled sum of two plushies one grade lower, which GetCraftingItems builds and which each run
 * Upgrade, so pricing recurses until it reaches C.
 */
using UnityEngine;
using System.Collections.Generic;

public class KangarooPlushieItem : Item {
    public const string FILENAME = "KangarooPlushieItem";
	public const string NAME = "Kangaroo's Plushie";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 420;

    public KangarooPlushieItem() {
        Init(Item.Grade.C);
    }

    public KangarooPlushieItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// Setting _grade before the loop matters, because GetCraftingItems decides the ingredient
    /// grade from it. For grade B the total is 420 + 420 = 840, scaled by BUY_PRICE_MODIFIER.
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
            // Both copies are built at the enum value one below the current grade.
            item1 = new KangarooPlushieItem(_grade - 1);
            item2 = new KangarooPlushieItem(_grade - 1);
        }
        else {
            // This grade C recipe is never read by Upgrade, which prices grade C from BASE_PRICE.
            item1 = new KangarooPlushieItem(Item.Grade.C);
            item2 = new KangarooPlushieItem(Item.Grade.C);
        }
        // Only the first two slots are ever filled, so two items are returned at every grade.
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
		return "Kangaroo's\nPlushie";
	}
	
	public override string GetDescription() {
		return "Sold for Sakura Coins or\nused for crafting";
	}
	
	public override string GetImageName() {
		return "kangaroo_plushie";
	}
}
