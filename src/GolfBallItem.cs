/*
 * Defines a grade-scaled weapon that only the KingAlistair spirit can use. Upgrade sets its base
 * damage, APen, grade colour and prices from its grade. Constructors either start fresh through
 * Init or copy upgrade counters from another Equipment, and both paths then call Upgrade. Above
 * grade C, GetCraftingItems builds lower-grade ingredients, each running its own Upgrade, and
 * their buy prices are summed and scaled. Enchant changes only the separate upgrade counters, by
 * amounts that depend on the current grade.
 */
using UnityEngine;
using System.Collections.Generic;

public class GolfBallItem : Weapon {
    public const string FILENAME = "GolfBallItem";
	public const string NAME = "Golf Ball";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
    /// <summary>
    /// Used as the buy price only at grade C. Higher grades ignore it and derive their price from
    /// their ingredients.
    /// </summary>
    public const float BASE_PRICE = 1120;

	/// <summary>
	/// Without an argument, the ball is built at grade C.
	/// </summary>
	public GolfBallItem() {
        Init(Item.Grade.C);
	}

    public GolfBallItem(Item.Grade grade) {
        Init(grade);
    }

    /// <summary>
    /// Copies the name, type, grade and upgrade counters of an existing Equipment, then rebuilds
    /// base stats and prices through Upgrade, so those are recalculated rather than copied.
    /// Quantity is reset to 1 whatever the source held.
    /// </summary>
    public GolfBallItem(Equipment clone) {
        Name_ = clone.Name_;
        ItemQuantity = 1;
        UpgradeDMG = clone.UpgradeDMG;
        UpgradeApen = clone.UpgradeApen;
        UpgradeSpeed = clone.UpgradeSpeed;
        UpgradeCD = clone.UpgradeCD;
        UpgradeFT = clone.UpgradeFT;
        UpgradeSE = clone.UpgradeSE;
        NumberOfUpgrades = clone.NumberOfUpgrades;
        _itemType = clone.ItemType_;
        _grade = clone.Grade_;
        // The restriction is set here rather than copied, so every clone is limited to
        // KingAlistair.
        _restrictToSpirit = Weapon.RestrictToSpirit.KingAlistair;
        Upgrade(_grade);
    }

    /// <summary>
    /// The cast throws InvalidCastException if the argument is not an Equipment. A null argument
    /// passes the cast but fails when the constructor reads its fields.
    /// </summary>
    public override Item Clone(Item itemToClone) {
        Item result = new GolfBallItem((Equipment)itemToClone);
        return result;
    }

    /// <summary>
    /// NumberOfUpgrades is incremented before the parity checks, so at grades C and B the first
    /// enchant adds no APen and every second one does. Four enchants at grade C give UpgradeDMG 4
    /// and UpgradeApen 2; at grade B they give UpgradeDMG 8 and UpgradeApen 2. Any other grade only
    /// increments the counter.
    /// </summary>
    public override void Enchant() {
        NumberOfUpgrades++;
        if (Item.Grade.C == Grade_) {
            UpgradeDMG += 1;

            if (NumberOfUpgrades % 2 == 0) {
                UpgradeApen += 1;
            }
        }
        else if (Item.Grade.B == Grade_) {
            UpgradeDMG += 2;

            if (NumberOfUpgrades % 2 == 0) {
                UpgradeApen += 1;
            }
        }
        else if (Item.Grade.A == Grade_) {
            // From grade A upward, APen rises on every enchant, not only on even counts.
            UpgradeDMG += 4;

            UpgradeApen += 1;
        }
        else if (Item.Grade.S == Grade_) {
            UpgradeDMG += 7;

            UpgradeApen += 4;
        }
        else if (Item.Grade.SS == Grade_) {
            UpgradeDMG += 16;

            UpgradeApen += 8;
        }
        else if (Item.Grade.SSS == Grade_) {
            UpgradeDMG += 32;
            UpgradeApen += 16;
        }
    }

    /// <summary>
    /// Zeroes every upgrade counter so a new ball starts unenchanted, then lets Upgrade fill in
    /// base stats and prices.
    /// </summary>
    void Init(Item.Grade grade) {
        Name_ = NAME;
        ItemQuantity = 1;
        UpgradeDMG = 0;
        UpgradeApen = 0;
        UpgradeSpeed = 0;
        UpgradeCD = 0;
        UpgradeFT = 0;
        UpgradeSE = 0;
        _itemType = Item.ItemType.Weapon;
        _restrictToSpirit = Weapon.RestrictToSpirit.KingAlistair;
        Upgrade(grade);
    }

    // for weapon crafting
    public override void Upgrade(Item.Grade grade) {
        // Base damage and APen are equal at each grade: 3, 6, 12, 20, 30 and 50 from C to SSS.
        // Speed, cd, ft and se are always zero. A grade that matches no case leaves the previous
        // stats and colour in place.
        switch (grade) {
            case Item.Grade.C:
                _dmg = 3; _aPen = 3; 
                _speed = 0; _cd = 0; _ft = 0;
                _se = 0;
                _gradeColor = WSStatic.GRADE_C_COLOR;
                break;
            case Item.Grade.B:
                _dmg = 6; _aPen = 6; 
                _speed = 0; _cd = 0; _ft = 0;
                _se = 0;
                _gradeColor = WSStatic.GRADE_B_COLOR;
                break;
            case Item.Grade.A:
                _dmg = 12; _aPen = 12; 
                _speed = 0; _cd = 0; _ft = 0;
                _se = 0;
                _gradeColor = WSStatic.GRADE_A_COLOR;
                break;
            case Item.Grade.S:
                _dmg = 20; _aPen = 20; 
                _speed = 0; _cd = 0; _ft = 0;
                _se = 0;
                _gradeColor = WSStatic.GRADE_S_COLOR;
                break;
            case Item.Grade.SS:
                _dmg = 30; _aPen = 30; 
                _speed = 0; _cd = 0; _ft = 0;
                _se = 0;
                _gradeColor = WSStatic.GRADE_SS_COLOR;
                break;
            case Item.Grade.SSS:
                _dmg = 50; _aPen = 50; 
                _speed = 0; _cd = 0; _ft = 0;
                _se = 0;
                _gradeColor = WSStatic.GRADE_SSS_COLOR;
                break;
        }
        // Must be set before the price step, because GetCraftingItems picks the ingredients by
        // reading _grade.
        _grade = grade;
        if (Item.Grade.C == grade) {
            _buyPrice = (int)BASE_PRICE;
        }
        else {
            _buyPrice = 0;
            // Each ingredient is built one grade lower and runs its own Upgrade, so pricing
            // recurses down to grade C, where BASE_PRICE ends it. For grade B the sum is 1120 +
            // 1120 for the two balls, 340 + 340 for the two KingPlushieItem, plus a grade C
            // OreItem and CatFurItem, before BUY_PRICE_MODIFIER is applied.
            foreach (Item item in GetCraftingItems()) {
                if (item != null) {
                    _buyPrice += item.BuyPrice;
                }
            }
            _buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
        }
        // The sell price is always derived from the buy price just set, so it changes whenever the
        // grade does.
        _sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
    }

    /// <summary>
    /// Above grade C, returns six new ingredients one grade lower: two golf balls, one ore, one cat
    /// fur and two king plushies. At grade C it returns a single grade C golf ball. An unlisted
    /// grade gives an empty list.
    /// </summary>
    public override List<Item> GetCraftingItems() {
        List<Item> items = new List<Item>();
        Item item1 = null;
        Item item2 = null;
        Item item3 = null;
        Item item4 = null;
        Item item5 = null;
        Item item6 = null;
        switch (_grade) {
            case Item.Grade.C:
                item1 = new GolfBallItem(Item.Grade.C);
                break;
            case Item.Grade.B:
                item1 = new GolfBallItem(Item.Grade.C);
                item2 = new GolfBallItem(Item.Grade.C);
                item3 = new OreItem(Item.Grade.C);
                item4 = new CatFurItem(Item.Grade.C);
                item5 = new KingPlushieItem(Item.Grade.C);
                item6 = new KingPlushieItem(Item.Grade.C);
                break;
            case Item.Grade.A:
                item1 = new GolfBallItem(Item.Grade.B);
                item2 = new GolfBallItem(Item.Grade.B);
                item3 = new OreItem(Item.Grade.B);
                item4 = new CatFurItem(Item.Grade.B);
                item5 = new KingPlushieItem(Item.Grade.B);
                item6 = new KingPlushieItem(Item.Grade.B);
                break;
            case Item.Grade.S:
                item1 = new GolfBallItem(Item.Grade.A);
                item2 = new GolfBallItem(Item.Grade.A);
                item3 = new OreItem(Item.Grade.A);
                item4 = new CatFurItem(Item.Grade.A);
                item5 = new KingPlushieItem(Item.Grade.A);
                item6 = new KingPlushieItem(Item.Grade.A);
                break;
            case Item.Grade.SS:
                item1 = new GolfBallItem(Item.Grade.S);
                item2 = new GolfBallItem(Item.Grade.S);
                item3 = new OreItem(Item.Grade.S);
                item4 = new CatFurItem(Item.Grade.S);
                item5 = new KingPlushieItem(Item.Grade.S);
                item6 = new KingPlushieItem(Item.Grade.S);
                break;
            case Item.Grade.SSS:
                item1 = new GolfBallItem(Item.Grade.SS);
                item2 = new GolfBallItem(Item.Grade.SS);
                item3 = new OreItem(Item.Grade.SS);
                item4 = new CatFurItem(Item.Grade.SS);
                item5 = new KingPlushieItem(Item.Grade.SS);
                item6 = new KingPlushieItem(Item.Grade.SS);
                break;
        }
        // Only slots that were filled are added, in a fixed order, so the list holds one entry at
        // grade C and six above it.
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
        // The N0 format adds group separators and drops decimals, following the current culture.
        return "Exclusive to King Alistair\n\nDamage: " + Damage.ToString("N0") + "\n"
            + "APen: " + Apen.ToString("N0");
	}

	public override string GetImageName() {
		return "golf_ball";
	}
}
