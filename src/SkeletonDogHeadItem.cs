/*
 * Builds a Skeleton Hellhound–only weapon whose grade gives equal base damage and APen, rising 1,
 * 3, 5, 7, 10 and 20 from C to SSS. The constructors end in Upgrade, which sets the base stats,
 * stores the grade, and prices the item from a recipe of lower-grade skulls and bones. Enchants go
 * into the separate Upgrade* fields, which persist through Upgrade and are copied by Clone.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkeletonDogHeadItem : Weapon {
	public const string FILENAME = "SkeletonDogHeadItem";
	public const string NAME = "Skull";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	public const float BASE_PRICE = 340f;

	public SkeletonDogHeadItem() {
		Init (Grade.C);
	}
	
	public SkeletonDogHeadItem(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Copy constructor used by Clone. Quantity is set to 1 and the restriction to Skeleton
	/// Hellhound no matter what the source held. Upgrade then derives the base stats and prices
	/// instead of copying them.
	/// </summary>
	public SkeletonDogHeadItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.SkeletonHellhound;
		Upgrade(_grade);
	}

	public override Item Clone(Item itemToClone) {
		// The cast throws InvalidCastException when the item is not Equipment.
		Item clone = new SkeletonDogHeadItem((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant() {
		// At C and B, APen rises only when the already-incremented count is even, which means
		// every second enchant. From A upward it rises on every enchant. Example at C starting
		// from zero: four enchants give UpgradeDMG 4 and UpgradeApen 2. Parity follows the
		// lifetime count, so an item with an odd count that is then set to B gains APen on its
		// very next enchant.
		NumberOfUpgrades += 1;
		if (Grade_ == Grade.C) {
			UpgradeDMG += 1;
			if (NumberOfUpgrades % 2 == 0) {
				UpgradeApen += 1;
			}
		}
		else if (Grade_ == Grade.B) {
			UpgradeDMG += 2;
			if (NumberOfUpgrades % 2 == 0) {
				UpgradeApen += 1;
			}
		}
		else if (Grade_ == Grade.A) {
			UpgradeDMG += 3;
			UpgradeApen += 1;
		}
		else if (Grade_ == Grade.S) {
			UpgradeDMG += 4;
			UpgradeApen += 2;
		}
		else if (Grade_ == Grade.SS) {
			UpgradeDMG += 5;
			UpgradeApen += 2;
		}
		else if (Grade_ == Grade.SSS) {
			UpgradeDMG += 10;
			UpgradeApen += 5;
		}
	}

	private void Init(Grade grade) {
		Name_ = NAME;
		ItemQuantity = 1;
		UpgradeDMG = 0f;
		UpgradeApen = 0f;
		UpgradeSpeed = 0f;
		UpgradeCD = 0f;
		UpgradeFT = 0f;
		UpgradeSE = 0;
		_itemType = ITEM_TYPE;
		_restrictToSpirit = RestrictToSpirit.SkeletonHellhound;
		Upgrade(grade);
	}
	
	public override void Upgrade(Grade grade) {
		switch(grade) {
		case Grade.C: 
			_dmg = 1f;
			_aPen = 1f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B: 
			_dmg = 3f;
			_aPen = 3f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A: 
			_dmg = 5f;
			_aPen = 5f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S: 
			_dmg = 7f;
			_aPen = 7f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS: 
			_dmg = 10f;
			_aPen = 10f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS: 
			_dmg = 20f;
			_aPen = 20f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// The grade is stored before pricing so that GetCraftingItems returns the recipe for the
		// new grade and not the old one.
		_grade = grade;
		// Only grade C uses BASE_PRICE, which is 340. Every other grade adds up newly built
		// components, whose own constructors recurse until they reach grade C, which does not call
		// GetCraftingItems.
		if (_grade == Grade.C) {
			_buyPrice = (int)BASE_PRICE;
		}
		else {
			_buyPrice = 0;
			foreach(Item item in GetCraftingItems()) {
				if (item != null) {
					_buyPrice += item.BuyPrice;
				}
			}
			
			// Example: grade B adds up two grade-C skulls and two grade-C bones, then multiplies
			// by BUY_PRICE_MODIFIER. Mathf.RoundToInt then rounds to the nearest integer, with
			// halves going to even.
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		// The sell price is taken from the final buy price in both branches.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// C gives one grade-C skull. B gives two grade-C skulls and two grade-C bones. A through SSS
	/// give two skulls and four bones, all one grade lower. Empty slots are skipped, so the list
	/// holds 1, 4 or 6 items with skulls first.
	/// </summary>
	public override List<Item> GetCraftingItems() {
		List<Item> components = new List<Item>();
		
		Item dupeSkull = null;
		Item dupeSkull2 = null;
		Item boneI = null;
		Item boneII = null;
		Item boneIII = null;
		Item boneIV = null;
		switch(_grade) {
		case Grade.C:
			dupeSkull = new SkeletonDogHeadItem(Grade.C);
			break;
		case Grade.B:
			dupeSkull = new SkeletonDogHeadItem(Grade.C);
			dupeSkull2 = new SkeletonDogHeadItem(Grade.C);
			boneI = new BoneItem(Grade.C);
			boneII = new BoneItem(Grade.C);
			break;
		case Grade.A:
			dupeSkull = new SkeletonDogHeadItem(Grade.B);
			dupeSkull2 = new SkeletonDogHeadItem(Grade.B);
			boneI = new BoneItem(Grade.B);
			boneII = new BoneItem(Grade.B);
			boneIII = new BoneItem(Grade.B);
			boneIV = new BoneItem(Grade.B);
			break;
		case Grade.S:
			dupeSkull = new SkeletonDogHeadItem(Grade.A);
			dupeSkull2 = new SkeletonDogHeadItem(Grade.A);
			boneI = new BoneItem(Grade.A);
			boneII = new BoneItem(Grade.A);
			boneIII = new BoneItem(Grade.A);
			boneIV = new BoneItem(Grade.A);
			break;
		case Grade.SS:
			dupeSkull = new SkeletonDogHeadItem(Grade.S);
			dupeSkull2 = new SkeletonDogHeadItem(Grade.S);
			boneI = new BoneItem(Grade.S);
			boneII = new BoneItem(Grade.S);
			boneIII = new BoneItem(Grade.S);
			boneIV = new BoneItem(Grade.S);
			break;
		case Grade.SSS:
			dupeSkull = new SkeletonDogHeadItem(Grade.SS);
			dupeSkull2 = new SkeletonDogHeadItem(Grade.SS);
			boneI = new BoneItem(Grade.SS);
			boneII = new BoneItem(Grade.SS);
			boneIII = new BoneItem(Grade.SS);
			boneIV = new BoneItem(Grade.SS);
			break;
		}
		
		if (dupeSkull != null) {
			components.Add(dupeSkull);
		}
		
		if (dupeSkull2 != null) {
			components.Add(dupeSkull2);
		}
		
		if (boneI != null) {
			components.Add(boneI);
		}
		
		if (boneII != null) {
			components.Add(boneII);
		}
		
		if (boneIII != null) {
			components.Add(boneIII);
		}
		
		if (boneIV != null) {
			components.Add(boneIV);
		}
		
		return components;
	}
	
	public override string GetDisplayName() {
		return NAME;
	}
	
	public override string GetDescription() {
		// N0 prints damage and APen with no decimals and with the current culture's group
		// separators.
		return "Exclusive to Skeleton\nHellhound\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName() {
		return "dog_skull";
	}
}
