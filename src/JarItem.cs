/*
 * Defines a misc jar whose grade sets its colour, prices, description and image. Init passes the
 * grade to Upgrade. Grade C costs BASE_PRICE. Higher grades cost the scaled buy-price total of the
 * ingredients from GetCraftingItems: two jars and one SakuraFlowerItem, all one grade lower. Each
 * ingredient prices itself the same way, so the calculation recurses down to grade C.
 */
using UnityEngine;
using System.Collections.Generic;

public class JarItem : Item {
    public const string FILENAME = "JarItem";
	public const string NAME = "Jar";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Misc;
    public const float BASE_PRICE = 50;

    public JarItem() {
        Init(Item.Grade.C);
    }

    public JarItem(Item.Grade grade) {
        Init(grade);
    }

    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        _itemType = Item.ItemType.Misc;
        Upgrade(grade);
    }

    /// <summary>
    /// _grade is stored before the ingredients are built because GetCraftingItems reads it. For
    /// grade B the sum is 50 + 50 plus the grade C SakuraFlowerItem buy price, before
    /// BUY_PRICE_MODIFIER.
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
            item1 = new JarItem(_grade - 1);
            item2 = new JarItem(_grade - 1);
            // The flower is added only above grade C, so the list has three entries there and two
            // at grade C.
            item3 = new SakuraFlowerItem(_grade - 1);
        }
        else {
            // At grade C the recipe is just two plain jars. Upgrade does not use it, since C is
            // priced from BASE_PRICE.
            item1 = new JarItem(Item.Grade.C);
            item2 = new JarItem(Item.Grade.C);
        }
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
	
	/// <summary>
	/// Grades B and A share the 33% text, and S and SS share the 66% text. SSS, and any grade not
	/// listed, falls to the full-jar text.
	/// </summary>
	public override string GetDescription() {
        switch (Grade_) {
            case Item.Grade.C: return "An empty jar.";
            case Item.Grade.B: return "Seems like the jar\nis 33% filled.";
            case Item.Grade.A: return "Seems like the jar\nis 33% filled.";
            case Item.Grade.S: return "Seems like the jar\nis 66% filled.";
            case Item.Grade.SS: return "Seems like the jar\nis 66% filled.";
            default: return "A jar filled with blossom\npetals";
        }
	}
	
	public override string GetImageName() {
        // The image follows the same grouping as the description: B and A use jar33, S and SS use
        // jar66, and everything else uses jar100.
        switch (Grade_) {
            case Item.Grade.C: return "jar";
            case Item.Grade.B: return "jar33";
            case Item.Grade.A: return "jar33";
            case Item.Grade.S: return "jar66";
            case Item.Grade.SS: return "jar66";
            default: return "jar100";
        }
	}
}
