/*
 * Builds a grade-scaled weapon item usable only by one spirit type, with base stats, color and
 * prices derived from the grade in Upgrade. Fresh items start with zero enchant bonuses via Init;
 * copies keep the source's bonuses and enchant count and then rerun Upgrade on the copied grade.
 * Prices above grade C come from summing the buy prices of the GetCraftingItems recipe, and
 * because those ingredients are themselves constructed and priced, one call walks down every lower
 * grade to C. Enchant changes only the bonus fields and the enchant count.
 */
using UnityEngine;
using System.Collections.Generic;

public class GrimoireItem : Weapon
{
    //Static Vars
    public const string FILENAME = "GrimoireItem";
    public const string NAME = "Grimoire";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
    /// <summary>
    /// The buy price of grade C only, cast to int; every other grade is priced from its recipe.
    /// </summary>
    public const float BASE_PRICE = 200f;

    public GrimoireItem() : base()
    {
        Init(Grade.C);
    }

    public GrimoireItem(Grade grade)
        : base()
    {
        Init(grade);
    }

    /// <summary>
    /// Takes bonuses, count, type and grade from the source but rebuilds base stats and prices
    /// through Upgrade; quantity becomes 1 regardless of the source.
    /// </summary>
    public GrimoireItem(Equipment clone)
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
        // Needed here since this path skips Init, which otherwise sets the restriction.
        _restrictToSpirit = Weapon.RestrictToSpirit.MysticSquirrel;

        Upgrade(_grade);
    }

    public override Item Clone(Item itemToClone)
    {
        // A source that is not Equipment makes the cast throw InvalidCastException.
        Item retVal = new GrimoireItem((Equipment)itemToClone);

        return retVal;
    }

    public override void Enchant()
    {

        // Incrementing first makes the parity test see the new count: at grades C and B, odd
        // enchants add damage only and even ones add 1 UpgradeApen too, so three grade-B enchants
        // give UpgradeDMG 6 and UpgradeApen 1.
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
            UpgradeDMG += 3f;
            UpgradeApen += 1f;
        }
        else if (Grade_ == Item.Grade.S)
        {
            UpgradeDMG += 4f;
            UpgradeApen += 2f;
        }
        else if (Grade_ == Item.Grade.SS)
        {
            UpgradeDMG += 5f;
            UpgradeApen += 2f;
        }
        else if (Grade_ == Item.Grade.SSS)
        {
            UpgradeDMG += 10f;
            UpgradeApen += 5f;
        }
    }

    /// <summary>
    /// Resets all bonuses to zero; the enchant count is left as the base constructor set it.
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
        _restrictToSpirit = Weapon.RestrictToSpirit.MysticSquirrel;

        Upgrade(grade);
    }

    public override void Upgrade(Grade grade)
    {
        // Each case sets damage and APen to the same value and zeroes the other stats; an
        // unmatched grade keeps the old values.
        switch (grade)
        {
            case Item.Grade.C:
                _dmg = 1f;
                _aPen = 1f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_C_COLOR;
                break;
            case Item.Grade.B:
                _dmg = 3f;
                _aPen = 3f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_B_COLOR;
                break;
            case Item.Grade.A:
                _dmg = 5f;
                _aPen = 5f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_A_COLOR;
                break;
            case Item.Grade.S:
                _dmg = 7f;
                _aPen = 7f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_S_COLOR;
                break;
            case Item.Grade.SS:
                _dmg = 10f;
                _aPen = 10f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_SS_COLOR;
                break;
            case Item.Grade.SSS:
                _dmg = 20f;
                _aPen = 20f;
                _speed = 0f;
                _cd = 0f;
                _ft = 0f;
                _se = 0;
                _gradeColor = WSStatic.GRADE_SSS_COLOR;
                break;
        }

        // Stored before pricing because GetCraftingItems reads _grade to choose the recipe.
        _grade = grade;

        // Grade C stops the recursion by using the constant instead of a recipe.
        if (grade == Grade.C)
            _buyPrice = (int)BASE_PRICE;
        else
        {
            _buyPrice = 0;
            // At grade B this sums two grade-C grimoires (200 + 200), three grade-C leaf piles and
            // one grade-C wood before scaling by BUY_PRICE_MODIFIER and rounding.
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

        // Derived from the final buy price for every grade, C included.
        _sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
    }

    public override List<Item> GetCraftingItems()
    {
        List<Item> retVal = new List<Item>();

        Item item1 = null, item2 = null, item3 = null, item4 = null, item5 = null, item6 = null;

        // Every grade above C needs two grimoires one grade lower, three leaf piles and one wood
        // of that lower grade; grade C lists only a single grade-C grimoire, which Upgrade never
        // prices.
        switch (_grade)
        {
            case Item.Grade.C:
                item1 = new GrimoireItem(Item.Grade.C);
                break;
            case Item.Grade.B:
                item1 = new GrimoireItem(Item.Grade.C);
                item2 = new GrimoireItem(Item.Grade.C);
                item3 = new PileOfLeafItem(Item.Grade.C);
                item4 = new PileOfLeafItem(Item.Grade.C);
                item5 = new PileOfLeafItem(Item.Grade.C);
                item6 = new WoodItem(Item.Grade.C);
                break;
            case Item.Grade.A:
                item1 = new GrimoireItem(Item.Grade.B);
                item2 = new GrimoireItem(Item.Grade.B);
                item3 = new PileOfLeafItem(Item.Grade.B);
                item4 = new PileOfLeafItem(Item.Grade.B);
                item5 = new PileOfLeafItem(Item.Grade.B);
                item6 = new WoodItem(Item.Grade.B);
                break;
            case Item.Grade.S:
                item1 = new GrimoireItem(Item.Grade.A);
                item2 = new GrimoireItem(Item.Grade.A);
                item3 = new PileOfLeafItem(Item.Grade.A);
                item4 = new PileOfLeafItem(Item.Grade.A);
                item5 = new PileOfLeafItem(Item.Grade.A);
                item6 = new WoodItem(Item.Grade.A);
                break;
            case Item.Grade.SS:
                item1 = new GrimoireItem(Item.Grade.S);
                item2 = new GrimoireItem(Item.Grade.S);
                item3 = new PileOfLeafItem(Item.Grade.S);
                item4 = new PileOfLeafItem(Item.Grade.S);
                item5 = new PileOfLeafItem(Item.Grade.S);
                item6 = new WoodItem(Item.Grade.S);
                break;
            case Item.Grade.SSS:
                item1 = new GrimoireItem(Item.Grade.SS);
                item2 = new GrimoireItem(Item.Grade.SS);
                item3 = new PileOfLeafItem(Item.Grade.SS);
                item4 = new PileOfLeafItem(Item.Grade.SS);
                item5 = new PileOfLeafItem(Item.Grade.SS);
                item6 = new WoodItem(Item.Grade.SS);
                break;
        }

        // Null slots are skipped, so the list has 1 item at grade C and 6 at every higher grade.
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
        string retVal = "Exclusive to Mystic\nSquirrel";
        retVal += "\n";
        // "N0" shows each stat rounded to a whole number with group separators.
        retVal += "\nDamage: " + Damage.ToString("N0");
        retVal += "\nAPen: " + Apen.ToString("N0");
        return retVal;
    }

    public override string GetImageName()
    {
        return "grimmoire";
    }
}
