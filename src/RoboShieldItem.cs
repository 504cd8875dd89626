/*
 * Builds a Robo Guard–only weapon whose grade sets a negative cooldown and a positive field time,
 * and whose price comes from its crafting recipe. Every constructor ends in Upgrade, which writes
 * the base stats for the grade, stores the grade, and then prices the item from newly built
 * GetCraftingItems components. Enchant adds small per-grade steps to the separate Upgrade* fields.
 * Upgrade never resets those fields, so a change of grade keeps the enchant progress.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoboShieldItem : Weapon {
	public const string FILENAME = "RoboShieldItem";
	public const string NAME = "Robo Shield";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	public const float BASE_PRICE = 400f;

	public RoboShieldItem() {
		Init (Grade.C);
	}

	public RoboShieldItem(Grade grade) {
		Init (grade);
	}

	/// <summary>
	/// Used by Clone. It copies the name, enchant deltas, upgrade count, item type and grade, sets
	/// quantity to 1 and ties the copy to Robo Guard. Base stats and prices are not copied; the
	/// Upgrade call rebuilds them from the copied grade.
	/// </summary>
	public RoboShieldItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.RoboGuard;
		Upgrade(_grade);
	}
	
	public override Item Clone(Item itemToClone) {
		// The cast throws InvalidCastException if the item is not Equipment.
		Item clone = new RoboShieldItem((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant() {
		// The count goes up before the grade check. Each enchant lowers cooldown and raises field
		// time by the same step, from 0.01 at C to 0.015 at SSS. Example: three enchants at B,
		// starting from zero, leave UpgradeCD at -0.033 and UpgradeFT at 0.033.
		NumberOfUpgrades += 1;
		if (Grade_ == Grade.C) {
			UpgradeCD -= 0.01f;
			UpgradeFT += 0.01f;
		}
		else if (Grade_ == Grade.B) {
			UpgradeCD -= 0.011f;
			UpgradeFT += 0.011f;
		}
		else if (Grade_ == Grade.A) {
			UpgradeCD -= 0.012f;
			UpgradeFT += 0.012f;
		}
		else if (Grade_ == Grade.S) {
			UpgradeCD -= 0.013f;
			UpgradeFT += 0.013f;
		}
		else if (Grade_ == Grade.SS) {
			UpgradeCD -= 0.014f;
			UpgradeFT += 0.014f;
		}
		else if (Grade_ == Grade.SSS) {
			UpgradeCD -= 0.015f;
			UpgradeFT += 0.015f;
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
		_restrictToSpirit = RestrictToSpirit.RoboGuard;
		Upgrade(grade);
	}
	
	public override void Upgrade(Grade grade) {
		// Base cooldown drops and field time rises by 0.05 per grade, from -0.1/0.1 at C to
		// -0.35/0.35 at SSS. A grade that matches no case leaves the stat fields and the colour
		// unchanged.
		switch(grade) {
		case Grade.C: 
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.1f;
			_ft = 0.1f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B: 
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.15f;
			_ft = 0.15f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A: 
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.2f;
			_ft = 0.2f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S: 
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.25f;
			_ft = 0.25f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS: 
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.3f;
			_ft = 0.3f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS: 
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.35f;
			_ft = 0.35f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// This must run before the price loop, because GetCraftingItems switches on _grade. Placed
		// later, it would price the previous grade's recipe.
		_grade = grade;
		// Grade C never calls GetCraftingItems. That ends the recursion, since every higher recipe
		// builds lower-grade shields whose constructors run Upgrade again.
		if (_grade == Grade.C) {
			_buyPrice = (int)BASE_PRICE;
		}
		else {
			_buyPrice = 0;
			// Pricing SSS builds two SS shields, each of which builds two S shields, and so on
			// down to 32 grade-C shields, plus scrap and screws at every level. Example: grade B
			// adds up two grade-C shields, three scraps and one screw, then scales the total.
			foreach(Item item in GetCraftingItems()) {
				if (item != null) {
					_buyPrice += item.BuyPrice;
				}
			}
			
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// Grade C gives a single grade-C shield. Each higher grade gives two shields, three metal
	/// scraps and one screw, all one grade lower, with shields first. An unlisted grade gives an
	/// empty list.
	/// </summary>
	public override List<Item> GetCraftingItems() {
		List<Item> components = new List<Item>();
		
		Item dupeShield = null;
		Item dupeShield2 = null;
		Item scrapI = null;
		Item scrapII = null;
		Item scrapIII = null;
		Item screw = null;
		switch(_grade) {
		case Grade.C:
			dupeShield = new RoboShieldItem(Grade.C);
			break;
		case Grade.B:
			dupeShield = new RoboShieldItem(Grade.C);
			dupeShield2 = new RoboShieldItem(Grade.C);
			scrapI = new MetalScrapItem(Grade.C);
			scrapII = new MetalScrapItem(Grade.C);
			scrapIII = new MetalScrapItem(Grade.C);
			screw = new ScrewItem(Grade.C);
			break;
		case Grade.A:
			dupeShield = new RoboShieldItem(Grade.B);
			dupeShield2 = new RoboShieldItem(Grade.B);
			scrapI = new MetalScrapItem(Grade.B);
			scrapII = new MetalScrapItem(Grade.B);
			scrapIII = new MetalScrapItem(Grade.B);
			screw = new ScrewItem(Grade.B);
			break;
		case Grade.S:
			dupeShield = new RoboShieldItem(Grade.A);
			dupeShield2 = new RoboShieldItem(Grade.A);
			scrapI = new MetalScrapItem(Grade.A);
			scrapII = new MetalScrapItem(Grade.A);
			scrapIII = new MetalScrapItem(Grade.A);
			screw = new ScrewItem(Grade.A);
			break;
		case Grade.SS:
			dupeShield = new RoboShieldItem(Grade.S);
			dupeShield2 = new RoboShieldItem(Grade.S);
			scrapI = new MetalScrapItem(Grade.S);
			scrapII = new MetalScrapItem(Grade.S);
			scrapIII = new MetalScrapItem(Grade.S);
			screw = new ScrewItem(Grade.S);
			break;
		case Grade.SSS:
			dupeShield = new RoboShieldItem(Grade.SS);
			dupeShield2 = new RoboShieldItem(Grade.SS);
			scrapI = new MetalScrapItem(Grade.SS);
			scrapII = new MetalScrapItem(Grade.SS);
			scrapIII = new MetalScrapItem(Grade.SS);
			screw = new ScrewItem(Grade.SS);
			break;
		}
		
		if (dupeShield != null) {
			components.Add(dupeShield);
		}
		
		if (dupeShield2 != null) {
			components.Add(dupeShield2);
		}
		
		if (scrapI != null) {
			components.Add(scrapI);
		}
		
		if (scrapII != null) {
			components.Add(scrapII);
		}
		
		if (scrapIII != null) {
			components.Add(scrapIII);
		}
		
		if (screw != null) {
			components.Add(screw);
		}
		
		return components;
	}
	
	public override string GetDisplayName() {
		return "Robo\nShield";
	}
	
	public override string GetDescription() {
		return "Exclusive to Robo Guard\nDisables Gun\n\nCooldown: " + CD.ToString("N2") + "s\nField Time: " + FT.ToString("N2") + "s";
	}
	
	public override string GetImageName() {
		return "guard_shield";
	}
}
