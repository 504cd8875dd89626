/*
 * Provides a grade-scaled weapon item usable by one spirit type, with base stats, color and prices
 * filled in by Upgrade from a grade. Grade constructors zero the enchant bonuses in Init before
 * calling Upgrade; the copy constructor keeps bonuses and enchant count and then calls Upgrade on
 * the copied grade. Above grade C the buy price is the scaled sum of the recipe's buy prices, and
 * since recipe items are freshly constructed, pricing recurses down through every lower grade.
 * Enchant bonuses here grow faster at high grades, with damage doubling from A to SSS.
 */
using UnityEngine;
using System.Collections.Generic;

public class KangBoomerangItem : Weapon
{
    //Static Vars
    public const string FILENAME = "KangBoomerangItem";
    public const string NAME = "Kangarang";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
    /// <summary>
    /// Buy price for grade C only, truncated to int; higher grades are priced from their recipes.
    /// </summary>
    public const float BASE_PRICE = 1145f;
    
    public KangBoomerangItem() : base()
    {
        Init(Grade.C);
    }

    public KangBoomerangItem(Grade grade)
        : base()
    {
        Init(grade);
    }

    /// <summary>
    /// Copies bonuses, count, type and grade, but base stats and prices are recomputed by Upgrade;
    /// quantity is set to 1.
    /// </summary>
    public KangBoomerangItem(Equipment clone)
    {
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
        // Required here because this constructor bypasses Init, the other place it is set.
        _restrictToSpirit = Weapon.RestrictToSpirit.Kangaroo;

        Upgrade(_grade);
    }

    public override Item Clone(Item itemToClone)
    {
        // A non-Equipment argument makes the cast throw InvalidCastException.
        Item retVal = new KangBoomerangItem((Equipment)itemToClone);

        return retVal;
    }

    public override void Enchant()
    {

        // The count rises before the parity test, so three grade-B enchants (counts 1, 2, 3) give
        // UpgradeDMG 6 and UpgradeApen 1.
        NumberOfUpgrades++;

        if (Grade_ == Item.Grade.C)
        {
            UpgradeDMG += 1f;
            if (NumberOfUpgrades % 2 == 0)
            {
                UpgradeApen += 1f;
            }
        }
        else if (Grade_ == Item.Grade.B)
        {
            UpgradeDMG += 2f;
            if (NumberOfUpgrades % 2 == 0)
            {
                UpgradeApen += 1f;
            }
        }
        else if (Grade_ == Item.Grade.A)
        {
            UpgradeDMG += 4f;
            UpgradeApen += 1f;
        }
        else if (Grade_ == Item.Grade.S)
        {
            UpgradeDMG += 8f;
            UpgradeApen += 5f;
        }
        else if (Grade_ == Item.Grade.SS)
        {
            UpgradeDMG += 16f;
            UpgradeApen += 10f;
        }
        else if (Grade_ == Item.Grade.SSS)
        {
            UpgradeDMG += 32f;
            UpgradeApen += 20f;
        }
    }

    /// <summary>
    /// Zeroes all bonuses; the enchant count is not reset here.
    /// </summary>
    private void Init(Grade grade)
    {
        Name_ = NAME;
        ItemQuantity = 1;
        UpgradeDMG = 0f;
        UpgradeApen = 0f;
        UpgradeSpeed = 0f;
        UpgradeCD = 0f;
        UpgradeFT = 0f;
        UpgradeSE = 0;
        _itemType = Item.ItemType.Weapon;
        _restrictToSpirit = Weapon.RestrictToSpirit.Kangaroo;

        Upgrade(grade);
    }

    public override void Upgrade(Grade grade)
    {
        // Damage and APen are equal at each grade (3, 6, 10, 16, 21, 28) with other stats zero; an
        // unmatched grade leaves prior values.
        switch (grade)
        {
            case Item.Grade.C:
                _dmg = 3f;
                _aPen = 3f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_C_COLOR;
                break;
            case Item.Grade.B:
                _dmg = 6f;
                _aPen = 6f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_B_COLOR;
                break;
            case Item.Grade.A:
                _dmg = 10f;
                _aPen = 10f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_A_COLOR;
                break;
            case Item.Grade.S:
                _dmg = 16f;
                _aPen = 16f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_S_COLOR;
                break;
            case Item.Grade.SS:
                _dmg = 21f;
                _aPen = 21f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_SS_COLOR;
                break;
            case Item.Grade.SSS:
                _dmg = 28f;
                _aPen = 28f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_SSS_COLOR;
                break;
        }

        // Stored before GetCraftingItems, which chooses the recipe from _grade.
        _grade = grade;

        // Grade C takes the constant and builds no recipe, ending the recursion.
        if (grade == Grade.C)
            _buyPrice = (int)BASE_PRICE;
        else
        {
            _buyPrice = 0;
            // At grade B this sums two grade-C boomerangs (1145 + 1145), two grade-C plushies and
            // two grade-C wood, then scales by BUY_PRICE_MODIFIER and rounds.
            List<Item> craftingItems = GetCraftingItems();
            foreach (Item item in craftingItems)
            {
                if (item != null)
                {
                    _buyPrice += item.BuyPrice;
                }
            }

            _buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
        }

        // Sell price is derived from the final buy price at every grade.
        _sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
    }

    public override List<Item> GetCraftingItems()
    {
        List<Item> retVal = new List<Item>();

        Item item1 = null, item2 = null, item3 = null, item4 = null, item5 = null, item6 = null;

        // Every grade above C needs two boomerangs, two plushies and two wood, all one grade
        // lower; grade C returns one grade-C boomerang that Upgrade never prices.
        switch (_grade)
        {
            case Item.Grade.C:
                item1 = new KangBoomerangItem(Item.Grade.C);
                break;
            case Item.Grade.B:
                item1 = new KangBoomerangItem(Item.Grade.C);
                item2 = new KangBoomerangItem(Item.Grade.C);
                item3 = new KangarooPlushieItem(Item.Grade.C);
                item4 = new WoodItem(Item.Grade.C);
                item5 = new KangarooPlushieItem(Item.Grade.C);
                item6 = new WoodItem(Item.Grade.C);
                break;
            case Item.Grade.A:
                item1 = new KangBoomerangItem(Item.Grade.B);
                item2 = new KangBoomerangItem(Item.Grade.B);
                item3 = new KangarooPlushieItem(Item.Grade.B);
                item4 = new WoodItem(Item.Grade.B);
                item5 = new KangarooPlushieItem(Item.Grade.B);
                item6 = new WoodItem(Item.Grade.B);
                break;
            case Item.Grade.S:
                item1 = new KangBoomerangItem(Item.Grade.A);
                item2 = new KangBoomerangItem(Item.Grade.A);
                item3 = new KangarooPlushieItem(Item.Grade.A);
                item4 = new WoodItem(Item.Grade.A);
                item5 = new KangarooPlushieItem(Item.Grade.A);
                item6 = new WoodItem(Item.Grade.A);
                break;
            case Item.Grade.SS:
                item1 = new KangBoomerangItem(Item.Grade.S);
                item2 = new KangBoomerangItem(Item.Grade.S);
                item3 = new KangarooPlushieItem(Item.Grade.S);
                item4 = new WoodItem(Item.Grade.S);
                item5 = new KangarooPlushieItem(Item.Grade.S);
                item6 = new WoodItem(Item.Grade.S);
                break;
            case Item.Grade.SSS:
                item1 = new KangBoomerangItem(Item.Grade.SS);
                item2 = new KangBoomerangItem(Item.Grade.SS);
                item3 = new KangarooPlushieItem(Item.Grade.SS);
                item4 = new WoodItem(Item.Grade.SS);
                item5 = new KangarooPlushieItem(Item.Grade.SS);
                item6 = new WoodItem(Item.Grade.SS);
                break;
        }

        // Null slots are skipped, leaving 1 item at grade C and 6 above it.
        if (item1 != null)
            retVal.Add(item1);
        if (item2 != null)
            retVal.Add(item2);
        if (item3 != null)
            retVal.Add(item3);
        if (item4 != null)
            retVal.Add(item4);
        if (item5 != null)
            retVal.Add(item5);
        if (item6 != null)
            retVal.Add(item6);

        return retVal;
    }

    public override string GetDisplayName()
    {
        return (NAME);
    }

    public override string GetDescription()
    {
        string retVal = "Exclusive to Kangaroo";
        retVal += "\n";
        // "N0" renders the stat as a whole number with group separators.
        retVal += "\nDamage: " + Damage.ToString("N0");
        retVal += "\nAPen: " + Apen.ToString("N0");
        return retVal;
    }

    public override string GetImageName()
    {
        return "kang_boomerang";
    }
}
