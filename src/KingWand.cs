/*
 * Builds King Alistair's exclusive weapon at a given grade: base damage and armor penetration come
 * from a per-grade table, and enchant bonuses are kept apart in the Upgrade fields. Every
 * constructor ends in Upgrade, which writes the base stats and grade and then prices the item.
 * Grade C uses BASE_PRICE; higher grades add up the buy prices of the GetCraftingItems recipe.
 * That recipe builds two wands of the grade below, so each construction recurses down to grade C.
 * Enchant changes only the Upgrade fields and NumberOfUpgrades, so Upgrade never overwrites them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// King Alistair's Exclusive Weapon.
/// </summary>
public class KingWand : Weapon {

	/// <summary>
	/// Filename of the Item.
	/// </summary>
	public const string FILENAME = "KingWand";

	/// <summary>
	/// Display Name of the Item.
	/// </summary>
	public const string NAME = "Alistair's Wand";

	/// <summary>
	/// Item type. (Used for Inventory sorting and display).
	/// </summary>
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;

	/// <summary>
	/// Price of the common-grade Item.
	/// </summary>
	public const float BASE_PRICE = 808f;

	#region Constructors
	/// <summary>
	/// Instantiates a default common-grade Weapon.
	/// </summary>
	public KingWand() {
		// Init zeroes the enchant bonuses, so a new wand carries only the grade-C table values.
		Init(Item.Grade.C);
	}
		
	/// <summary>
	/// Instantiates a Weapon of the given grade.
	/// </summary>
	public KingWand(Item.Grade grade) {
		// Pricing makes this recursive: an SSS wand builds 2 SS, 4 S, 8 A, 16 B and 32 C wands,
		// plus their materials, before it returns.
		Init(grade);
	}
		
	/// <summary>
	/// Instantiates a Weapon with specific properties.
	/// </summary>
	public KingWand(Equipment clone)
	{
		// Copies the name and the enchant bonuses but not the base stats, which Upgrade rebuilds
		// from the copied grade. The item type also comes from the source rather than ITEM_TYPE. A
		// null source throws here.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.KingAlistair;
		
		// Runs after _grade is copied because it reads that grade to pick stats, color and both
		// prices.
		Upgrade(_grade);
	}
	
	/// <summary>
	/// Clones the provided Item into a new instance.
	/// </summary>
	public override Item Clone(Item itemToClone) {
		// The explicit cast throws InvalidCastException when itemToClone is not Equipment.
		Item item = new KingWand((Equipment)itemToClone);
		return item;
	}
	
	/// <summary>
	/// Applies stat boosts to this item.
	/// </summary>
	public override void Enchant()
	{
		// Counted before the grade checks, so the parity test sees the new count. From zero, three
		// C-grade enchants give UpgradeDMG 3 and UpgradeApen 1, since only the second is even.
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
			UpgradeDMG += 4f;
			UpgradeApen++;
		}
		else if (Grade_ == Item.Grade.S) {
			UpgradeDMG += 9f;
			UpgradeApen += 8f;
		}
		else if (Grade_ == Item.Grade.SS) {
			UpgradeDMG += 20f;
			UpgradeApen += 17f;
		}
		else if (Grade_ == Item.Grade.SSS) {
			UpgradeDMG += 40f;
			UpgradeApen += 35f;
		}
	}
	#endregion

	#region Setters
	/// <summary>
	/// Leaves NumberOfUpgrades untouched. It sets name, type, restriction and zeroed bonuses, then
	/// hands the grade to Upgrade.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.KingAlistair;
		Upgrade(grade);
	}
	/// <summary>
	/// Upgrades this item's stats.
	/// </summary>
	public override void Upgrade(Item.Grade grade) {
		// A grade with no case keeps the previous base stats and color, while grade and prices
		// below still update.
		switch(grade) {
			case Item.Grade.C:
				_dmg = 5f;
				_aPen = 5f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_C_COLOR;
				break;
			case Item.Grade.B:
				_dmg = 20f;
				_aPen = 20f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_B_COLOR;
				break;
			case Item.Grade.A:
				_dmg = 30f;
				_aPen = 30f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_A_COLOR;
				break;
			case Item.Grade.S:
				_dmg = 45f;
				_aPen = 45f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_S_COLOR;
				break;
			case Item.Grade.SS:
				_dmg = 60f;
				_aPen = 60f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_SS_COLOR;
				break;
			case Item.Grade.SSS:
				_dmg = 90f;
				_aPen = 90f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_SSS_COLOR;
				break;
		}
		
		// Stored before pricing because GetCraftingItems switches on _grade; stored later, the
		// price would follow the old grade's recipe.
		_grade = grade;
		
		// Calculated in Upgrade method to ensure proper values.
		if (grade == Item.Grade.C) {
			_buyPrice = (int)(BASE_PRICE);	// Use the published price for the base item.
		}
		else {
			// Each part is priced by its own constructor. A B wand costs round((2 × 808 + ore +
			// fur + 2 × plushie) × BUY_PRICE_MODIFIER), with the materials at grade C.
			_buyPrice = 0;
			foreach (Item i in GetCraftingItems()) {
				if (i != null)
					_buyPrice += i.BuyPrice;
			}
			
			_buyPrice = Mathf.RoundToInt(_buyPrice*BUY_PRICE_MODIFIER);
		}

		// Derived only after the buy price is final, so it follows the same recursion.
		_sellPrice = Mathf.RoundToInt(_buyPrice*SELL_PRICE_MODIFIER);
	}
	#endregion
	
	#region Getters
	/// <summary>
	/// Grade C lists one C wand. Each higher grade lists two wands, one ore, one fur and two
	/// plushies, all one grade lower.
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
				item1 = new KingWand(Item.Grade.C);
				
				break;
			case Item.Grade.B:
				item1 = new KingWand(Item.Grade.C);
				item2 = new KingWand(Item.Grade.C);
				item3 = new OreItem(Item.Grade.C);
				item4 = new CatFurItem(Item.Grade.C);
				item5 = new KingPlushieItem(Item.Grade.C);
				item6 = new KingPlushieItem(Item.Grade.C);
				
				break;
			case Item.Grade.A:
				item1 = new KingWand(Item.Grade.B);
				item2 = new KingWand(Item.Grade.B);
				item3 = new OreItem(Item.Grade.B);
				item4 = new CatFurItem(Item.Grade.B);
				item5 = new KingPlushieItem(Item.Grade.B);
				item6 = new KingPlushieItem(Item.Grade.B);
				
				break;
			case Item.Grade.S:
				item1 = new KingWand(Item.Grade.A);
				item2 = new KingWand(Item.Grade.A);
				item3 = new OreItem(Item.Grade.A);
				item4 = new CatFurItem(Item.Grade.A);
				item5 = new KingPlushieItem(Item.Grade.A);
				item6 = new KingPlushieItem(Item.Grade.A);

				break;
			case Item.Grade.SS:
				item1 = new KingWand(Item.Grade.S);
				item2 = new KingWand(Item.Grade.S);
				item3 = new OreItem(Item.Grade.S);
				item4 = new CatFurItem(Item.Grade.S);
				item5 = new KingPlushieItem(Item.Grade.S);
				item6 = new KingPlushieItem(Item.Grade.S);

				break;
			case Item.Grade.SSS:
				item1 = new KingWand(Item.Grade.SS);
				item2 = new KingWand(Item.Grade.SS);
				item3 = new OreItem(Item.Grade.SS);
				item4 = new CatFurItem(Item.Grade.SS);
				item5 = new KingPlushieItem(Item.Grade.SS);
				item6 = new KingPlushieItem(Item.Grade.SS);

				break;
		}
		
		// Slots are appended in order and empty ones skipped, so the list has one entry at C and
		// six above.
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
	
	public override string GetDisplayName() {
		return "Alistair's\nWand";
	}
	
	/// <summary>
	/// N0 shows whole numbers with the culture's group separators.
	/// </summary>
	public override string GetDescription() {
		return string.Format("Exclusive to King Alistair\n\nDamage: {0}\nAPen: {1}"
			,Damage.ToString("N0")
			,Apen.ToString("N0"));
	}
	
	public override string GetImageName() {
		return "king_wand";
	}
	#endregion
}
