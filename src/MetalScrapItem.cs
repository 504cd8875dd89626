/*
 * Defines a misc item with a stack limit of one whose grade sets its colour and prices. Init sets
 * the name and type and then calls Upgrade. At grade C the buy price is BASE_PRICE. At higher
 * grades it is the scaled total of two copies one grade lower, built in GetCraftingItems and
 * priced recursively down to grade C.
 */
using UnityEngine;
using System.Collections.Generic;

public class MetalScrapItem : Item {
    public const string FILENAME = "MetalScrapItem";
	public const string NAME = "Metal Scrap";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 225;

    public MetalScrapItem() {
        Init(Item.Grade.C);
    }

    public MetalScrapItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is assigned before the ingredients are built, since GetCraftingItems depends on it.
    /// For grade B, 225 + 225 = 450 is summed, then multiplied by BUY_PRICE_MODIFIER.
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
            // Each copy is built at the enum value one below the current grade.
            item1 = new MetalScrapItem(_grade - 1);
            item2 = new MetalScrapItem(_grade - 1);
        }
        else {
            // Upgrade never reads this grade C recipe, because grade C is priced directly from
            // BASE_PRICE.
            item1 = new MetalScrapItem(Item.Grade.C);
            item2 = new MetalScrapItem(Item.Grade.C);
        }
        // Since only the first two slots are set, the list always has two entries.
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
		return "Metal\nScrap";
	}
	
	public override string GetDescription() {
		return "Sold for Sakura Coins or\nused for crafting";
	}
	
	public override string GetImageName() {
		return "metal_scrap";
	}
}
