/*
 * Defines a crossbow weapon restricted to RestrictToSpirit.EvilBunny. Upgrade sets its base
 * damage, APen and grade colour from the grade, and also prices it: grade C costs BASE_PRICE, and
 * higher grades cost the modified sum of their crafting recipe from GetCraftingItems. Enchant
 * stacks per-grade bonuses into the Upgrade fields. The clone constructor carries those bonuses
 * over while recomputing base stats from the grade.
 */
using UnityEngine;
using System.Collections.Generic;

public class WoodenCrossbowItem : Weapon {

	public const string FILENAME = "WoodenCrossbowItem";
	public const string NAME = "Crossbow";
	public const ItemType ITEM_TYPE = ItemType.Weapon;
	public const float BASE_PRICE = 110;
	
	public WoodenCrossbowItem() {
		Init(Grade.C);
	}
	
	public WoodenCrossbowItem(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Copies name, upgrade bonuses, upgrade count, type and grade from another Equipment, resets
	/// quantity to 1, and always sets the EvilBunny restriction. Upgrade then rebuilds base stats
	/// and prices from the copied grade.
	/// </summary>
	public WoodenCrossbowItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.EvilBunny;
		
		Upgrade(_grade);
	}
	
	public override Item Clone(Item itemToClone) {
		Item newItem = new WoodenCrossbowItem((Equipment)itemToClone);
		return newItem;	
	}
	
	/// <summary>
	/// Example at grade C: the first enchant gives +1 damage only, and the second gives +1 damage
	/// and +1 APen because the count is now even. Grade B works the same but with +2 damage; A and
	/// above add both on every enchant.
	/// </summary>
	public override void Enchant() {
		NumberOfUpgrades += 1;
		
		if (Grade_ == Grade.C) { 
			UpgradeDMG += 1;
			if (NumberOfUpgrades % 2 == 0)
				UpgradeApen += 1;
		} else if (Grade_ == Grade.B) {
			UpgradeDMG += 2;
			if (NumberOfUpgrades % 2 == 0)
				UpgradeApen += 1;
		} else if (Grade_ == Grade.A) {
			UpgradeDMG += 3;
			UpgradeApen += 1;
		} else if (Grade_ == Grade.S) {
			UpgradeDMG += 6;
			UpgradeApen += 4;
		} else if (Grade_ == Grade.SS) {
			UpgradeDMG += 10;
			UpgradeApen += 6;
		} else if (Grade_ == Grade.SSS) {
			UpgradeDMG += 18;
			UpgradeApen += 12;
		} 
	}
	
	/// <summary>
	/// Shared by the grade constructors; it zeroes every upgrade bonus so only the base stats set
	/// by Upgrade apply.
	/// </summary>
	private void Init(Grade grade) {
		Name_ = NAME;
		ItemQuantity = 1;
		
		UpgradeDMG = 0;
		UpgradeApen = 0;
		UpgradeSpeed = 0;
		UpgradeCD = 0;
		UpgradeFT = 0;
		UpgradeSE = 0;
		
		_itemType = ItemType.Weapon;
		_restrictToSpirit = RestrictToSpirit.EvilBunny;
			
		Upgrade(grade);
	}
	
	/// <summary>
	/// Sets base damage and APen per grade; _speed, _cd, _ft and _se are 0 at every grade.
	/// </summary>
	public override void Upgrade(Grade grade) { 
		switch (grade) { 
		case Grade.C:
			_dmg = 1;
			_aPen = 1;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B:
			_dmg = 3;
			_aPen = 3;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			_dmg = 5;
			_aPen = 5;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			_dmg = 7;
			_aPen = 7;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			_dmg = 10;
			_aPen = 10;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			_dmg = 35;
			_aPen = 35;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		} 
		
		// _grade must be set before pricing because GetCraftingItems switches on it.
		_grade = grade;
		// Grade C uses the fixed base price, because its recipe holds a grade C crossbow whose
		// constructor would call Upgrade(C) again and recurse without end. Higher grades recurse
		// one grade down until they reach C. Example for B: two C crossbows at 110 each plus two C
		// cat furs and one C rope, times BUY_PRICE_MODIFIER, rounded.
		if (grade == Grade.C) {
			_buyPrice = (int)BASE_PRICE;
		} else {
			_buyPrice = 0;
			foreach (Item item in GetCraftingItems()) {
				if (item != null) {
					_buyPrice += item.BuyPrice;
				}
			}
			
			_buyPrice = Mathf.RoundToInt((float)(_buyPrice * BUY_PRICE_MODIFIER));
		}
		// The sell price is the buy price times SELL_PRICE_MODIFIER, rounded to the nearest int.
		_sellPrice = Mathf.RoundToInt((float)(_buyPrice * SELL_PRICE_MODIFIER));
	}

	/// <summary>
	/// Recipe for the current grade: C lists one C crossbow, and each higher grade lists two
	/// crossbows, two cat furs and one rope of the grade below. Null slots are skipped.
	/// </summary>
	public override List<Item> GetCraftingItems () {
		List<Item> returnList = new List<Item>();
		
		Item oneThing = null;
		Item twoThing = null;
		Item threeThing = null;
		Item fourThing = null;
		Item fiveThing = null;
		Item sixThing = null;
		
		switch (_grade) {
		case Grade.C:
			oneThing = new WoodenCrossbowItem(Grade.C);
			break;
		case Grade.B:
			oneThing = new WoodenCrossbowItem(Grade.C);
			twoThing = new WoodenCrossbowItem(Grade.C);
			threeThing = new CatFurItem(Grade.C);
			fourThing = new CatFurItem(Grade.C);
			fiveThing = new RopeItem(Grade.C);
			break;
		case Grade.A:
			oneThing = new WoodenCrossbowItem(Grade.B);
			twoThing = new WoodenCrossbowItem(Grade.B);
			threeThing = new CatFurItem(Grade.B);
			fourThing = new CatFurItem(Grade.B);
			fiveThing = new RopeItem(Grade.B);
			break;
		case Grade.S:
			oneThing = new WoodenCrossbowItem(Grade.A);
			twoThing = new WoodenCrossbowItem(Grade.A);
			threeThing = new CatFurItem(Grade.A);
			fourThing = new CatFurItem(Grade.A);	
			fiveThing = new RopeItem(Grade.A);
			break;
		case Grade.SS:
			oneThing = new WoodenCrossbowItem(Grade.S);
			twoThing = new WoodenCrossbowItem(Grade.S);
			threeThing = new CatFurItem(Grade.S);
			fourThing = new CatFurItem(Grade.S);	
			fiveThing = new RopeItem(Grade.S);
			break;
		case Grade.SSS:
			oneThing = new WoodenCrossbowItem(Grade.SS);
			twoThing = new WoodenCrossbowItem(Grade.SS);
			threeThing = new CatFurItem(Grade.SS);
			fourThing = new CatFurItem(Grade.SS);	
			fiveThing = new RopeItem(Grade.SS);
			break;
		}
		
		if (oneThing != null) {
			returnList.Add(oneThing);
		}
		if (twoThing != null) {
			returnList.Add(twoThing);
		}
		if (threeThing != null) {
			returnList.Add(threeThing);
		}
		if (fourThing != null) {
			returnList.Add(fourThing);
		}
		if (fiveThing != null) {
			returnList.Add(fiveThing);
		}
		if (sixThing != null) {
			returnList.Add(sixThing);
		}
		
		return returnList;
	}

	public override string GetDisplayName () {
		return NAME;
	}
	
	public override string GetDescription () {
		// N0 formats with no decimals and with group separators.
		return "Exclusive to Evil Bunny" + "\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName () {
		return "wood_crossbow";
	}
	
}
