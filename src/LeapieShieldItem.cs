/*
 * Builds Leapie's exclusive shield, which adds no damage and instead gives a negative cooldown and
 * a positive field time that both grow with grade. Each constructor ends in Upgrade, which sets
 * the base values, the grade and the color, then prices the item. Grade C uses BASE_PRICE; higher
 * grades sum the buy prices of a recipe made of lower-grade shields and leaf piles. Enchant
 * adjusts only UpgradeCD, UpgradeFT and NumberOfUpgrades, which Upgrade leaves alone.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Leapie's Exclusive Weapon.
/// </summary>
public class LeapieShieldItem : Weapon {

	/// <summary>
	/// Filename of the Item.
	/// </summary>
	public const string FILENAME = "LeapieShieldItem";

	/// <summary>
	/// Display Name of the Item.
	/// </summary>
	public const string NAME = "Leapie's Shield";

	/// <summary>
	/// Item type. (Used for Inventory sorting and display).
	/// </summary>
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;

	/// <summary>
	/// Price of the common-grade Weapon.
	/// </summary>
	public const float BASE_PRICE = 95f;

	#region Constructors
	/// <summary>
	/// Instantiates a default common-grade Weapon.
	/// </summary>
	public LeapieShieldItem() {
		// Init zeroes every enchant bonus, so the shield starts at the grade-C values of -0.1
		// cooldown and 0.1 field time.
		Init(Item.Grade.C);
	}
		
	/// <summary>
	/// Instantiates a Weapon of the given grade.
	/// </summary>
	public LeapieShieldItem(Item.Grade grade) {
		// Pricing recurses through GetCraftingItems. A grade-A shield constructs two B shields,
		// and each of those constructs two C shields.
		Init(grade);
	}
		
	/// <summary>
	/// Instantiates a Weapon with specific properties.
	/// </summary>
	public LeapieShieldItem(Equipment clone)
	{
		// Carries over the enchant bonuses and grade but not the base values, which Upgrade
		// recomputes. The item type comes from the source, not ITEM_TYPE.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.Leapie;
		
		// Has to follow the _grade copy, since it reads that grade for values, color and prices.
		Upgrade(_grade);
	}
	
	/// <summary>
	/// Clones the provided Item into a new instance.
	/// </summary>
	public override Item Clone(Item itemToClone) {
		// The cast throws InvalidCastException unless itemToClone is Equipment.
		Item item = new LeapieShieldItem((Equipment)itemToClone);
		return item;
	}
	
	/// <summary>
	/// Applies stat boosts to this item.
	/// </summary>
	public override void Enchant()
	{
		// Counted even when the grade matches no branch.
		NumberOfUpgrades++;
		
		// Each step lowers cooldown and raises field time by the same amount, 0.010 at C up to
		// 0.015 at SSS. Two B enchants from zero give about -0.022 and 0.022.
		if (Grade_ == Item.Grade.C) {
			UpgradeCD -= 0.01f;
			UpgradeFT += 0.01f;
		}
		else if (Grade_ == Item.Grade.B) {
			UpgradeCD -= 0.011f;
			UpgradeFT += 0.011f;
		}
		else if (Grade_ == Item.Grade.A) {
			UpgradeCD -= 0.012f;
			UpgradeFT += 0.012f;
		}
		else if (Grade_ == Item.Grade.S) {
			UpgradeCD -= 0.013f;
			UpgradeFT += 0.013f;
		}
		else if (Grade_ == Item.Grade.SS) {
			UpgradeCD -= 0.014f;
			UpgradeFT += 0.014f;
		}
		else if (Grade_ == Item.Grade.SSS) {
			UpgradeCD -= 0.015f;
			UpgradeFT += 0.015f;
		}
	}
	#endregion

	#region Setters
	/// <summary>
	/// Does not reset NumberOfUpgrades. Everything else is set before Upgrade runs last.
	/// </summary>
	private void Init(Item.Grade grade) {
		Name_ = NAME;
		ItemQuantity = 1;
		UpgradeDMG = 0f;
		UpgradeApen = 0f;
		UpgradeSpeed = 0f;
		UpgradeCD = 0f;
		UpgradeFT = 0f;
		UpgradeSE = 0;
		_itemType = ITEM_TYPE;
		_restrictToSpirit = Weapon.RestrictToSpirit.Leapie;
		Upgrade(grade);
	}
	/// <summary>
	/// Upgrades this item's stats.
	/// </summary>
	public override void Upgrade(Item.Grade grade) {
		// An unmatched grade keeps the previous values and color, yet grade and prices below are
		// still rewritten.
		switch(grade) {
			case Item.Grade.C:
				_dmg = 0f;
				_aPen = 0f;
				_speed = 0f;
				_cd = -0.1f;
				_ft = 0.1f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_C_COLOR;
				break;
			case Item.Grade.B:
				_dmg = 0f;
				_aPen = 0f;
				_speed = 0f;
				_cd = -0.15f;
				_ft = 0.15f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_B_COLOR;
				break;
			case Item.Grade.A:
				_dmg = 0f;
				_aPen = 0f;
				_speed = 0f;
				_cd = -0.2f;
				_ft = 0.2f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_A_COLOR;
				break;
			case Item.Grade.S:
				_dmg = 0f;
				_aPen = 0f;
				_speed = 0f;
				_cd = -0.25f;
				_ft = 0.25f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_S_COLOR;
				break;
			case Item.Grade.SS:
				_dmg = 0f;
				_aPen = 0f;
				_speed = 0f;
				_cd = -0.3f;
				_ft = 0.3f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_SS_COLOR;
				break;
			case Item.Grade.SSS:
				_dmg = 0f;
				_aPen = 0f;
				_speed = 0f;
				_cd = -0.35f;
				_ft = 0.35f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_SSS_COLOR;
				break;
		}
		
		// Must precede pricing because GetCraftingItems reads _grade to choose the recipe.
		_grade = grade;

		// Calculated in Upgrade method to ensure proper values.
		if (grade == Item.Grade.C) {
			_buyPrice = (int)(BASE_PRICE);	// Use the published price for the base item.
		}
		else {
			// A B shield costs round((2 × 95 + 3 × leaf pile at C) × BUY_PRICE_MODIFIER). The
			// half-way case goes to the even integer.
			_buyPrice = 0;
			foreach (Item i in GetCraftingItems()) {
				if (i != null)
					_buyPrice += i.BuyPrice;
			}
			
			_buyPrice = Mathf.RoundToInt(_buyPrice*BUY_PRICE_MODIFIER);
		}

		// Computed last so it reflects the final buy price.
		_sellPrice = Mathf.RoundToInt(_buyPrice*SELL_PRICE_MODIFIER);
	}
	#endregion
	
	#region Getters
	/// <summary>
	/// Grade C returns one C shield. Higher grades return two shields and three leaf piles one
	/// grade lower.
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
				item1 = new LeapieShieldItem(Item.Grade.C);
				
				break;
			case Item.Grade.B:
				item1 = new LeapieShieldItem(Item.Grade.C);
				item2 = new LeapieShieldItem(Item.Grade.C);
				item3 = new PileOfLeafItem(Item.Grade.C);
				item4 = new PileOfLeafItem(Item.Grade.C);
				item5 = new PileOfLeafItem(Item.Grade.C);
				
				break;
			case Item.Grade.A:
				item1 = new LeapieShieldItem(Item.Grade.B);
				item2 = new LeapieShieldItem(Item.Grade.B);
				item3 = new PileOfLeafItem(Item.Grade.B);
				item4 = new PileOfLeafItem(Item.Grade.B);
				item5 = new PileOfLeafItem(Item.Grade.B);
				
				break;
			case Item.Grade.S:
				item1 = new LeapieShieldItem(Item.Grade.A);
				item2 = new LeapieShieldItem(Item.Grade.A);
				item3 = new PileOfLeafItem(Item.Grade.A);
				item4 = new PileOfLeafItem(Item.Grade.A);
				item5 = new PileOfLeafItem(Item.Grade.A);

				break;
			case Item.Grade.SS:
				item1 = new LeapieShieldItem(Item.Grade.S);
				item2 = new LeapieShieldItem(Item.Grade.S);
				item3 = new PileOfLeafItem(Item.Grade.S);
				item4 = new PileOfLeafItem(Item.Grade.S);
				item5 = new PileOfLeafItem(Item.Grade.S);

				break;
			case Item.Grade.SSS:
				item1 = new LeapieShieldItem(Item.Grade.SS);
				item2 = new LeapieShieldItem(Item.Grade.SS);
				item3 = new PileOfLeafItem(Item.Grade.SS);
				item4 = new PileOfLeafItem(Item.Grade.SS);
				item5 = new PileOfLeafItem(Item.Grade.SS);

				break;
		}
		
		if (item1 != null)
			items.Add(item1);
		if (item2 != null)
			items.Add(item2);
		if (item3 != null)
			items.Add(item3);
		if (item4 != null)
			items.Add(item4);
		if (item5 != null)
			items.Add(item5);
		// item6 is never assigned in this recipe, so this check always skips it and lists hold at
		// most five items.
		if (item6 != null)
			items.Add(item6);
		
		return items;
	}
	
	public override string GetDisplayName() {
		return "Leapie's\nShield";
	}
	
	/// <summary>
	/// N2 keeps two decimals, so a B shield shows "-0.15s" cooldown before enchants.
	/// </summary>
	public override string GetDescription() {
		return string.Format("Exclusive to Leapie\n\nCooldown: {0}s\nField Time: {1}s"
			,CD.ToString("N2")
			,FT.ToString("N2"));
	}
	
	public override string GetImageName() {
		return "leaf_shield";
	}
	#endregion
}
