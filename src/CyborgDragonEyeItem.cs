/*
 * Defines a grade-scaled weapon item restricted to one spirit type, whose base stats, color and
 * prices are all rebuilt by Upgrade from a grade. The grade constructors zero the enchant bonuses
 * in Init and then call Upgrade. The copy constructor carries the bonuses and enchant count over,
 * then calls Upgrade for the copied grade. Upgrade prices any grade above C by summing the buy
 * prices of the GetCraftingItems recipe, so pricing one grade constructs and prices every lower
 * grade down to C. Enchant only adds to the bonus fields and never touches base stats or prices.
 */
using UnityEngine;
using System.Collections.Generic;

public class CyborgDragonEyeItem : Weapon
{
    //Static Vars
    public const string FILENAME = "CyborgDragonEyeItem";
    public const string NAME = "C-Dragon's Eye";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
    /// <summary>
    /// Used only as the grade-C buy price, truncated to int; higher grades derive their price from
    /// the recipe, though the grade-C copies inside those recipes still cost this amount.
    /// </summary>
    public const float BASE_PRICE = 350f;
    
    public CyborgDragonEyeItem() : base()
    {
        Init(Grade.C);
    }

    public CyborgDragonEyeItem(Grade grade)
        : base()
    {
        Init(grade);
    }

    /// <summary>
    /// Copies the enchant bonuses and upgrade count but not the source's base stats or prices,
    /// which the Upgrade call below regenerates from the copied grade; the quantity is forced to 1.
    /// </summary>
    public CyborgDragonEyeItem(Equipment clone)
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
        // Assigned here because this constructor does not run Init, the only other place the
        // restriction is set.
        _restrictToSpirit = Weapon.RestrictToSpirit.CyborgBabyDragon;

        Upgrade(_grade);
    }

    public override Item Clone(Item itemToClone)
    {
        // The cast throws InvalidCastException for a non-Equipment item, and a null item fails on
        // the constructor's first member access.
        Item retVal = new CyborgDragonEyeItem((Equipment)itemToClone);

        return retVal;
    }

    public override void Enchant()
    {
        
        // The count is raised before the parity test, so at grades C and B the first enchant
        // (count 1) adds damage only and the second (count 2) also adds to UpgradeApen; two
        // enchants at grade C leave UpgradeDMG 2 and UpgradeApen 1.
        NumberOfUpgrades++;

        // A grade matching no branch still increments the count but adds no bonus.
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
    /// Zeroes every bonus before Upgrade sets base stats; NumberOfUpgrades is not reset here.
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
        _restrictToSpirit = Weapon.RestrictToSpirit.CyborgBabyDragon;

        Upgrade(grade);
    }

    public override void Upgrade(Grade grade)
    {
        // A grade matching no case leaves the previous stats and color unchanged.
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

        // Must be stored before GetCraftingItems runs, because that method picks the recipe from
        // _grade, not from the argument.
        _grade = grade;

        // Grade C never builds a recipe, which is what ends the recursion started by higher
        // grades.
        if (grade == Grade.C)
            _buyPrice = (int)BASE_PRICE;
        else
        {
            _buyPrice = 0;
            // For grade B the recipe holds two grade-C eyes plus a grade-C metal scrap and screw,
            // so the sum is 350 + 350 plus those two materials' prices, then scaled and rounded.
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

        _sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
    }

    public override List<Item> GetCraftingItems()
    {
        List<Item> retVal = new List<Item>();

        Item item1 = null, item2 = null, item3 = null, item4 = null, item5 = null, item6 = null;

        // Each grade above C needs two copies of this item one grade lower plus materials of that
        // lower grade; grade C returns a single copy of itself, which Upgrade never reads.
        switch (_grade)
        {
            case Item.Grade.C:
                item1 = new CyborgDragonEyeItem(Item.Grade.C);
                break;
            case Item.Grade.B:
                item1 = new CyborgDragonEyeItem(Item.Grade.C);
                item2 = new CyborgDragonEyeItem(Item.Grade.C);
                item3 = new MetalScrapItem(Item.Grade.C);
                item4 = new ScrewItem(Item.Grade.C);
                break;
            case Item.Grade.A:
                item1 = new CyborgDragonEyeItem(Item.Grade.B);
                item2 = new CyborgDragonEyeItem(Item.Grade.B);
                item3 = new MetalScrapItem(Item.Grade.B);
                item4 = new MetalScrapItem(Item.Grade.B);
                item5 = new ScrewItem(Item.Grade.B);
                item6 = new ScrewItem(Item.Grade.B);
                break;
            case Item.Grade.S:
                item1 = new CyborgDragonEyeItem(Item.Grade.A);
                item2 = new CyborgDragonEyeItem(Item.Grade.A);
                item3 = new MetalScrapItem(Item.Grade.A);
                item4 = new MetalScrapItem(Item.Grade.A);
                item5 = new ScrewItem(Item.Grade.A);
                item6 = new ScrewItem(Item.Grade.A);
                break;
            case Item.Grade.SS:
                item1 = new CyborgDragonEyeItem(Item.Grade.S);
                item2 = new CyborgDragonEyeItem(Item.Grade.S);
                item3 = new MetalScrapItem(Item.Grade.S);
                item4 = new MetalScrapItem(Item.Grade.S);
                item5 = new ScrewItem(Item.Grade.S);
                item6 = new ScrewItem(Item.Grade.S);
                break;
            case Item.Grade.SSS:
                item1 = new CyborgDragonEyeItem(Item.Grade.SS);
                item2 = new CyborgDragonEyeItem(Item.Grade.SS);
                item3 = new MetalScrapItem(Item.Grade.SS);
                item4 = new MetalScrapItem(Item.Grade.SS);
                item5 = new ScrewItem(Item.Grade.SS);
                item6 = new ScrewItem(Item.Grade.SS);
                break;
        }

        // Unset slots stay null and are skipped, giving 1 item for C, 4 for B and 6 above.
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
        // The newline splits the name over two display lines, unlike NAME.
        return ("C-Dragon's\nEye");
    }

    public override string GetDescription()
    {
        string retVal = "Exclusive to Cyborg Baby\nDragon";
        retVal += "\n";
        // "N0" prints the value as a whole number with group separators.
        retVal += "\nDamage: " + Damage.ToString("N0");
        retVal += "\nAPen: " + Apen.ToString("N0");
        return retVal;
    }

    public override string GetImageName()
    {
        return "cyborg_dragon_eye";
    }
}
