/*
 * Implements a grade-scaled weapon item restricted to one spirit type, whose base stats, color and
 * prices are all set from its grade by Upgrade. New items zero their enchant bonuses in Init;
 * copies inherit bonuses and enchant count and then call Upgrade on the copied grade. Any grade
 * above C is priced as the scaled sum of its recipe's buy prices, so constructing a high grade
 * builds and prices the whole chain of lower-grade ingredients. Enchant raises only the bonus
 * fields and count.
 */
using UnityEngine;
using System.Collections.Generic;

public class GunItem : Weapon
{
    //Static Vars
    public const string FILENAME = "GunItem";
    public const string NAME = "Gun";
    public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
    /// <summary>
    /// Applies only to grade C, truncated to int; higher grades ignore it except through the
    /// grade-C ingredients in their recipes.
    /// </summary>
    public const float BASE_PRICE = 400f;

    public GunItem() : base()
    {
        Init(Grade.C);
    }

    public GunItem(Grade grade)
        : base()
    {
        Init(grade);
    }

    /// <summary>
    /// Keeps the source's bonuses, count, type and grade, but base stats and prices come fresh from
    /// Upgrade below; quantity is reset to 1.
    /// </summary>
    public GunItem(Equipment clone)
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
        // Set here because Init, the other place that assigns it, is not run by this constructor.
        _restrictToSpirit = Weapon.RestrictToSpirit.RoboGuard;

        Upgrade(_grade);
    }

    public override Item Clone(Item itemToClone)
    {
        // Casting a non-Equipment item throws InvalidCastException.
        Item retVal = new GunItem((Equipment)itemToClone);

        return retVal;
    }

    public override void Enchant()
    {

        // Counting before the parity check means the second, fourth and later even enchants at
        // grades C and B also add 1 UpgradeApen; one enchant at grade C gives UpgradeDMG 1 and
        // UpgradeApen 0.
        NumberOfUpgrades++;

        // An unmatched grade still raises the count but gives no bonus.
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
    /// Bonuses start at zero; NumberOfUpgrades is not touched here.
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
        _restrictToSpirit = Weapon.RestrictToSpirit.RoboGuard;

        Upgrade(grade);
    }

    public override void Upgrade(Grade grade)
    {
        // Damage and APen share one value per grade and the other stats are zeroed; an unmatched
        // grade leaves earlier values in place.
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

        // Has to precede GetCraftingItems, which selects the recipe from _grade.
        _grade = grade;

        // The constant grade-C price is the base case that ends the recursive pricing.
        if (grade == Grade.C)
            _buyPrice = (int)BASE_PRICE;
        else
        {
            _buyPrice = 0;
            // At grade B the sum is two grade-C guns (400 + 400), two grade-C metal scraps and one
            // grade-C icicles, then multiplied by BUY_PRICE_MODIFIER and rounded.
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

        // Always follows from the final buy price.
        _sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
    }

    public override List<Item> GetCraftingItems()
    {
        List<Item> retVal = new List<Item>();

        Item item1 = null, item2 = null, item3 = null, item4 = null, item5 = null, item6 = null;

        // Grades above C need two guns one grade lower plus metal scrap and icicles of that grade;
        // the screw is added only from grade A up. Grade C returns one grade-C gun, which Upgrade
        // never prices.
        switch (_grade)
        {
            case Item.Grade.C:
                item1 = new GunItem(Item.Grade.C);
                break;
            case Item.Grade.B:
                item1 = new GunItem(Item.Grade.C);
                item2 = new GunItem(Item.Grade.C);
                item3 = new MetalScrapItem(Item.Grade.C);
                item4 = new IciclesItem(Item.Grade.C);
                item5 = new MetalScrapItem(Item.Grade.C);
                break;
            case Item.Grade.A:
                item1 = new GunItem(Item.Grade.B);
                item2 = new GunItem(Item.Grade.B);
                item3 = new MetalScrapItem(Item.Grade.B);
                item4 = new IciclesItem(Item.Grade.B);
                item5 = new MetalScrapItem(Item.Grade.B);
                item6 = new ScrewItem(Item.Grade.B);
                break;
            case Item.Grade.S:
                item1 = new GunItem(Item.Grade.A);
                item2 = new GunItem(Item.Grade.A);
                item3 = new MetalScrapItem(Item.Grade.A);
                item4 = new IciclesItem(Item.Grade.A);
                item5 = new MetalScrapItem(Item.Grade.A);
                item6 = new ScrewItem(Item.Grade.A);
                break;
            case Item.Grade.SS:
                item1 = new GunItem(Item.Grade.S);
                item2 = new GunItem(Item.Grade.S);
                item3 = new MetalScrapItem(Item.Grade.S);
                item4 = new IciclesItem(Item.Grade.S);
                item5 = new MetalScrapItem(Item.Grade.S);
                item6 = new ScrewItem(Item.Grade.S);
                break;
            case Item.Grade.SSS:
                item1 = new GunItem(Item.Grade.SS);
                item2 = new GunItem(Item.Grade.SS);
                item3 = new MetalScrapItem(Item.Grade.SS);
                item4 = new IciclesItem(Item.Grade.SS);
                item5 = new MetalScrapItem(Item.Grade.SS);
                item6 = new ScrewItem(Item.Grade.SS);
                break;
        }

        // Null slots are dropped, so grade C yields 1 item, grade B 5 and higher grades 6.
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
        string retVal = "Exclusive to Robo Guard";
        retVal += "\n";
        // "N0" shows the stat as a whole number with group separators.
        retVal += "\nDamage: " + Damage.ToString("N0");
        retVal += "\nAPen: " + Apen.ToString("N0");
        return retVal;
    }

    public override string GetImageName()
    {
        return "gun";
    }
}
