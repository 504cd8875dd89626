/*
 * Builds a Skeleton Dragon–only weapon. Its grade picks equal base damage and APen, enchants add
 * per-grade damage and APen deltas, and its price comes from a recipe of eyes, bones and ore.
 * Control flows from the constructor to Init or the copy step, then to Upgrade, then to
 * GetCraftingItems, and then into component constructors. Each of those repeats the same chain one
 * grade lower until grade C stops it.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkeletonDragonEyeItem : Weapon {
	public const string FILENAME = "SkeletonDragonEyeItem";
	public const string NAME = "S-Dragon's Eye";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	public const float BASE_PRICE = 320f;

	public SkeletonDragonEyeItem() {
		Init (Grade.C);
	}
	
	public SkeletonDragonEyeItem(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Copy constructor for Clone. It carries over the enchant deltas, count, item type and grade,
	/// sets quantity to 1, and always restricts the copy to Skeleton Dragon. Upgrade recomputes the
	/// rest.
	/// </summary>
	public SkeletonDragonEyeItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.SkeletonDragon;
		Upgrade(_grade);
	}
	
	public override Item Clone(Item itemToClone) {
		Item clone = new SkeletonDragonEyeItem((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant() {
		// Because the count is incremented first, the even check at C and B gives APen on the
		// second, fourth and later enchants. Example at B starting from zero: two enchants give
		// UpgradeDMG 4 and UpgradeApen 1. At SSS, each enchant adds 10 and 5.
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
		_restrictToSpirit = RestrictToSpirit.SkeletonDragon;
		Upgrade(grade);
	}
	
	public override void Upgrade(Grade grade) {
		// Base damage and APen are the same at each grade: 1, 3, 5, 7, 10 and 20 from C to SSS.
		// Speed, cooldown, field time and _se stay 0 throughout.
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
		
		// This assignment must come before the loop, because GetCraftingItems reads _grade to pick
		// the recipe it prices.
		_grade = grade;
		// At grade C the price is BASE_PRICE cast to int, exactly 320. No recipe is built, and
		// that is where the recursive pricing stops.
		if (_grade == Grade.C) {
			_buyPrice = (int)BASE_PRICE;
		}
		else {
			_buyPrice = 0;
			// GetCraftingItems adds only non-null slots, so this check never skips an item from
			// that method.
			foreach(Item item in GetCraftingItems()) {
				if (item != null) {
					_buyPrice += item.BuyPrice;
				}
			}
			
			// Example: grade B adds up two grade-C eyes, one bone and one ore, then scales by
			// BUY_PRICE_MODIFIER and rounds.
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// B gives two grade-C eyes, one bone and one ore, for 4 items. A and S give two eyes, three
	/// bones and one ore. SS and SSS give two eyes, two bones and two ores. All components are one
	/// grade lower than the item, listed as eyes, then bones, then ores.
	/// </summary>
	public override List<Item> GetCraftingItems() {
		List<Item> components = new List<Item>();
		
		Item dupeEye = null;
		Item dupeEye2 = null;
		Item boneI = null;
		Item boneII = null;
		Item boneIII = null;
		Item oreI = null;
		Item oreII = null;
		switch(_grade) {
		case Grade.C:
			dupeEye = new SkeletonDragonEyeItem(Grade.C);
			break;
		case Grade.B:
			dupeEye = new SkeletonDragonEyeItem(Grade.C);
			dupeEye2 = new SkeletonDragonEyeItem(Grade.C);
			boneI = new BoneItem(Grade.C);
			oreI = new OreItem(Grade.C);
			break;
		case Grade.A:
			dupeEye = new SkeletonDragonEyeItem(Grade.B);
			dupeEye2 = new SkeletonDragonEyeItem(Grade.B);
			boneI = new BoneItem(Grade.B);
			boneII = new BoneItem(Grade.B);
			boneIII = new BoneItem(Grade.B);
			oreI = new OreItem(Grade.B);
			break;
		case Grade.S:
			dupeEye = new SkeletonDragonEyeItem(Grade.A);
			dupeEye2 = new SkeletonDragonEyeItem(Grade.A);
			boneI = new BoneItem(Grade.A);
			boneII = new BoneItem(Grade.A);
			boneIII = new BoneItem(Grade.A);
			oreI = new OreItem(Grade.A);
			break;
		case Grade.SS:
			dupeEye = new SkeletonDragonEyeItem(Grade.S);
			dupeEye2 = new SkeletonDragonEyeItem(Grade.S);
			boneI = new BoneItem(Grade.S);
			boneII = new BoneItem(Grade.S);
			oreI = new OreItem(Grade.S);
			oreII = new OreItem(Grade.S);
			break;
		case Grade.SSS:
			dupeEye = new SkeletonDragonEyeItem(Grade.SS);
			dupeEye2 = new SkeletonDragonEyeItem(Grade.SS);
			boneI = new BoneItem(Grade.SS);
			boneII = new BoneItem(Grade.SS);
			oreI = new OreItem(Grade.SS);
			oreII = new OreItem(Grade.SS);
			break;
		}
		
		if (dupeEye != null) {
			components.Add(dupeEye);
		}
		
		if (dupeEye2 != null) {
			components.Add(dupeEye2);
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
		
		if (oreI != null) {
			components.Add(oreI);
		}
		
		if (oreII != null) {
			components.Add(oreII);
		}
		
		return components;
	}
	
	public override string GetDisplayName() {
		return "S-Dragon's\nEye";
	}
	
	public override string GetDescription() {
		// Damage and APen are shown as whole numbers formatted with N0 under the current culture.
		return "Exclusive to Skeleton Dragon\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName() {
		return "skeleton_dragon_eye";
	}
}
