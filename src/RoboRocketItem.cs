/*
 * Builds the Robo Rocketeer's exclusive rocket weapon. Base damage and armor penetration are
 * looked up per grade, and enchant bonuses accumulate in separate Upgrade fields. All constructors
 * end in Upgrade, which writes the stats, grade and color and then prices the item. Grade C uses
 * BASE_PRICE; other grades sum a recipe of two lower-grade rockets plus metal scrap and screws.
 * Building those rockets repeats the pricing down to grade C.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Robo Rocket's Exclusive Weapon.
/// </summary>
public class RoboRocketItem : Weapon {

	/// <summary>
	/// Filename of the Item.
	/// </summary>
	public const string FILENAME = "RoboRocketItem";

	/// <summary>
	/// Display Name of the Item.
	/// </summary>
	public const string NAME = "Robo Rocket";

	/// <summary>
	/// Item type. (Used for Inventory sorting and display).
	/// </summary>
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;

	/// <summary>
	/// Price of the common-grade Weapon.
	/// </summary>
	public const float BASE_PRICE = 350f;

	#region Constructors
	/// <summary>
	/// Instantiates a default common-grade Weapon.
	/// </summary>
	public RoboRocketItem() {
		// Init clears the enchant bonuses, so a default rocket has 1 damage and 1 armor
		// penetration.
		Init(Item.Grade.C);
	}
		
	/// <summary>
	/// Instantiates a Weapon of the given grade.
	/// </summary>
	public RoboRocketItem(Item.Grade grade) {
		// Higher grades recurse while pricing; an S rocket constructs 2 A, 4 B and 8 C rockets,
		// plus materials.
		Init(grade);
	}
		
	/// <summary>
	/// Instantiates a Weapon with specific properties.
	/// </summary>
	public RoboRocketItem(Equipment clone)
	{
		// Takes the enchant bonuses, count and grade from the source and lets Upgrade rebuild the
		// base stats. The item type is copied from the source rather than ITEM_TYPE.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.RoboRocketeer;
		
		// Has to come after _grade is copied, because it reads that grade.
		Upgrade(_grade);
	}
	
	/// <summary>
	/// Clones the provided Item into a new instance.
	/// </summary>
	public override Item Clone(Item itemToClone) {
		// The cast throws InvalidCastException when itemToClone is not Equipment.
		Item item = new RoboRocketItem((Equipment)itemToClone);
		return item;
	}
	
	/// <summary>
	/// Applies stat boosts to this item.
	/// </summary>
	public override void Enchant()
	{
		// Incremented before branching, so an even new count triggers the armor-penetration step
		// at C and B. Five C enchants from zero give UpgradeDMG 5 and UpgradeApen 2.
		NumberOfUpgrades++;
		
		if (Grade_ == Item.Grade.C) {
			UpgradeDMG++;
			if (NumberOfUpgrades%2==0)
				UpgradeApen++;
		}
		else if (Grade_ == Item.Grade.B) {
			UpgradeDMG += 2f;
			if (NumberOfUpgrades%2==0)
				UpgradeApen++;
		}
		else if (Grade_ == Item.Grade.A) {
			UpgradeDMG += 3f;
			UpgradeApen++;
		}
		else if (Grade_ == Item.Grade.S) {
			// S and SS add the same 2 armor penetration per enchant and differ only in damage.
			UpgradeDMG += 4f;
			UpgradeApen += 2f;
		}
		else if (Grade_ == Item.Grade.SS) {
			UpgradeDMG += 5f;
			UpgradeApen += 2f;
		}
		else if (Grade_ == Item.Grade.SSS) {
			UpgradeDMG += 10f;
			UpgradeApen += 5f;
		}
	}
	#endregion

	#region Setters
	/// <summary>
	/// Leaves NumberOfUpgrades unchanged and sets the remaining fields before the final Upgrade
	/// call.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.RoboRocketeer;
		Upgrade(grade);
	}
	/// <summary>
	/// Upgrades this item's stats.
	/// </summary>
	public override void Upgrade(Item.Grade grade) {
		// A grade missing from these cases leaves the earlier stats and color in place, while
		// grade and prices still change.
		switch(grade) {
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
		
		// Required before pricing because GetCraftingItems switches on _grade.
		_grade = grade;

		// Calculated in Upgrade method to ensure proper values.
		if (grade == Item.Grade.C) {
			_buyPrice = (int)(BASE_PRICE);	// Use the published price for the base item.
		}
		else {
			// A B rocket costs round((2 × 350 + scrap + screw at grade C) × BUY_PRICE_MODIFIER).
			// The half-way case goes to the even integer.
			_buyPrice = 0;
			foreach (Item i in GetCraftingItems()) {
				if (i != null)
					_buyPrice += i.BuyPrice;
			}
			
			_buyPrice = Mathf.RoundToInt(_buyPrice*BUY_PRICE_MODIFIER);
		}

		// Follows the buy price, so it is set only after that is final.
		_sellPrice = Mathf.RoundToInt(_buyPrice*SELL_PRICE_MODIFIER);
	}
	#endregion
	
	#region Getters
	/// <summary>
	/// The recipe grows by grade. C lists one C rocket; B lists two C rockets, one scrap and one
	/// screw. A and above list two rockets, two scraps and two screws, all one grade lower.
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
				item1 = new RoboRocketItem(Item.Grade.C);
				
				break;
			case Item.Grade.B:
				item1 = new RoboRocketItem(Item.Grade.C);
				item2 = new RoboRocketItem(Item.Grade.C);
				item3 = new MetalScrapItem(Item.Grade.C);
				item4 = new ScrewItem(Item.Grade.C);
				
				break;
			case Item.Grade.A:
				item1 = new RoboRocketItem(Item.Grade.B);
				item2 = new RoboRocketItem(Item.Grade.B);
				item3 = new MetalScrapItem(Item.Grade.B);
				item4 = new MetalScrapItem(Item.Grade.B);
				item5 = new ScrewItem(Item.Grade.B);
				item6 = new ScrewItem(Item.Grade.B);
				
				break;
			case Item.Grade.S:
				item1 = new RoboRocketItem(Item.Grade.A);
				item2 = new RoboRocketItem(Item.Grade.A);
				item3 = new MetalScrapItem(Item.Grade.A);
				item4 = new MetalScrapItem(Item.Grade.A);
				item5 = new ScrewItem(Item.Grade.A);
				item6 = new ScrewItem(Item.Grade.A);

				break;
			case Item.Grade.SS:
				item1 = new RoboRocketItem(Item.Grade.S);
				item2 = new RoboRocketItem(Item.Grade.S);
				item3 = new MetalScrapItem(Item.Grade.S);
				item4 = new MetalScrapItem(Item.Grade.S);
				item5 = new ScrewItem(Item.Grade.S);
				item6 = new ScrewItem(Item.Grade.S);

				break;
			case Item.Grade.SSS:
				item1 = new RoboRocketItem(Item.Grade.SS);
				item2 = new RoboRocketItem(Item.Grade.SS);
				item3 = new MetalScrapItem(Item.Grade.SS);
				item4 = new MetalScrapItem(Item.Grade.SS);
				item5 = new ScrewItem(Item.Grade.SS);
				item6 = new ScrewItem(Item.Grade.SS);

				break;
		}
		
		// Filled slots are added in order, so lists hold one, four or six items depending on
		// grade.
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
		if (item6 != null)
			items.Add(item6);
		
		return items;
	}
	
	/// <summary>
	/// The newline breaks the name onto two lines.
	/// </summary>
	public override string GetDisplayName() {
		return "Robo\nRocket";
	}
	
	/// <summary>
	/// N0 gives whole numbers with culture-specific grouping.
	/// </summary>
	public override string GetDescription() {
		return string.Format("Exclusive to Robo Rocketeer\n\nDamage: {0}\nAPen: {1}"
			,Damage.ToString("N0")
			,Apen.ToString("N0"));
	}
	
	public override string GetImageName() {
		return "robo_rocket";
	}
	#endregion
}
