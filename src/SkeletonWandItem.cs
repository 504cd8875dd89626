/*
 * Models a weapon usable only by the SkeletonIceMage spirit, with base stats, colour and prices
 * all set from its grade. Every constructor ends in Upgrade, which writes the grade's base damage
 * and armour-pen and then prices the item. Grade C takes the fixed base price. Higher grades sum
 * the buy prices of the recipe that GetCraftingItems builds for the current grade, and each recipe
 * item prices itself the same way, so pricing recurses down to grade C. Enchant stacks per-grade
 * bonuses in the Upgrade fields on top of the base stats.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkeletonWandItem : Weapon {
	#region Constants
	public const string FILENAME = "SkeletonWandItem";
	public const string NAME = "Skeleton Wand";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	
	/// <summary>
	/// Only grade C is priced from this value, but every higher grade's price rests on it through
	/// the recipe recursion.
	/// </summary>
	public const float BASE_PRICE = 300;
	#endregion
	
	#region Constructors	
	public SkeletonWandItem() {
		Init(Grade.C);
	}
	
	public SkeletonWandItem(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Copies the enchant bonuses, upgrade count, name, type and grade from the source. The spirit
	/// restriction comes from this class, not the source, and base stats and prices are rebuilt by
	/// Upgrade rather than copied.
	/// </summary>
	public SkeletonWandItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.SkeletonIceMage;
		Upgrade(_grade);
	}
	#endregion
	
	#region Methods
	/// <summary>
	/// The argument must be an Equipment, or the cast throws InvalidCastException.
	/// </summary>
	public override Item Clone(Item itemToClone) {
		Item newItem = new SkeletonWandItem((Equipment)itemToClone);
		
		return newItem;
	}
	
	public override void Enchant() {
		// The count rises before the parity test, so at grades C and B only the second, fourth and
		// later enchants add armour-pen. From zero, three grade C enchants give +3 damage and +1
		// armour-pen. Upgrade never resets the count, so parity carries across grades.
		NumberOfUpgrades++;
		if (Grade_ == Item.Grade.C) {
			UpgradeDMG += 1;
			if (NumberOfUpgrades % 2 == 0) {
				UpgradeApen += 1;
			}
		} else if (Grade_ == Item.Grade.B) {
			UpgradeDMG += 2;
			if (NumberOfUpgrades % 2 == 0) {
				UpgradeApen += 1;
			}
		} else if (Grade_ == Item.Grade.A) {
			UpgradeDMG += 3;
			UpgradeApen += 1;
		} else if (Grade_ == Item.Grade.S) {
			UpgradeDMG += 4;
			UpgradeApen += 2;
		} else if (Grade_ == Item.Grade.SS) {
			UpgradeDMG += 5;
			UpgradeApen += 2;
		} else if (Grade_ == Item.Grade.SSS) {
			UpgradeDMG += 10;
			UpgradeApen += 5;
		}
	}
	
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
		_restrictToSpirit = RestrictToSpirit.SkeletonIceMage;
		Upgrade(grade);
	}
	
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
			_dmg = 20;
			_aPen = 20;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		// _grade must be set before pricing because GetCraftingItems switches on it. Set later, a
		// new grade would be priced from the old grade's recipe.
		_grade = grade;
		
		// Grade C ends the recursion, since its recipe is just another grade C wand. For example,
		// a grade B wand sums two grade C wands at 300 each (600) plus one bone and one icicle,
		// and that total is then scaled by the buy modifier.
		if (grade == Grade.C) {
			_buyPrice = (int)BASE_PRICE;
		} else {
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
	#endregion
	
	#region Crafting Methods
	public override List<Item> GetCraftingItems() {
		List<Item> list = new List<Item>();
		Item gear1 = null;
		Item gear2 = null;
		Item component1 = null;
		Item component2 = null;
		Item material1 = null;
		Item material2 = null;
		
		// Each recipe is two wands of the grade below plus bone and icicle items of that grade.
		// Unused slots stay null and are skipped, so grade B yields four items and A and above
		// six, in gear, component, material order.
		switch (_grade) {
		case Grade.C:
			gear1 = new SkeletonWandItem(Grade.C);
			break;
		case Grade.B:
			gear1 = new SkeletonWandItem(Grade.C);
			gear2 = new SkeletonWandItem(Grade.C);
			component1 = new BoneItem(Grade.C);
			material1 = new IciclesItem(Grade.C);
			break;
		case Grade.A:
			gear1 = new SkeletonWandItem(Grade.B);
			gear2 = new SkeletonWandItem(Grade.B);
			component1 = new BoneItem(Grade.B);
			component2 = new BoneItem(Grade.B);
			material1 = new BoneItem(Grade.B);
			material2 = new IciclesItem(Grade.B);
			break;
		case Grade.S:
			gear1 = new SkeletonWandItem(Grade.A);
			gear2 = new SkeletonWandItem(Grade.A);
			component1 = new BoneItem(Grade.A);
			component2 = new BoneItem(Grade.A);
			material1 = new BoneItem(Grade.A);
			material2 = new IciclesItem(Grade.A);
			break;
		case Grade.SS:
			gear1 = new SkeletonWandItem(Grade.S);
			gear2 = new SkeletonWandItem(Grade.S);
			component1 = new BoneItem(Grade.S);
			component2 = new BoneItem(Grade.S);
			material1 = new IciclesItem(Grade.S);
			material2 = new IciclesItem(Grade.S);
			break;
		case Grade.SSS:
			gear1 = new SkeletonWandItem(Grade.SS);
			gear2 = new SkeletonWandItem(Grade.SS);
			component1 = new BoneItem(Grade.SS);
			component2 = new BoneItem(Grade.SS);
			material1 = new IciclesItem(Grade.SS);
			material2 = new IciclesItem(Grade.SS);
			break;
		}
		
		if (gear1 != null) {
			list.Add(gear1);
		}
		if (gear2 != null) {
			list.Add(gear2);
		}
		if (component1 != null) {
			list.Add(component1);
		}
		if (component2 != null) {
			list.Add(component2);
		}
		if (material1 != null) {
			list.Add(material1);
		}
		if (material2 != null) {
			list.Add(material2);
		}
		
		return list;
	}
	#endregion
	
	#region Common Methods
	public override string GetDisplayName() {
		return "Skeleton\nWand";
	}
	
	public override string GetDescription() {
		return "Exclusive to Skeleton Ice\nMage\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName() {
		return "skeleton_wand";
	}
	#endregion
}
