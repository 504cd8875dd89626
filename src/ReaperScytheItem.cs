/*
 * Builds the Grim Reaper's exclusive scythe at a chosen grade. Base damage and armor penetration
 * come from a grade table, and per-enchant bonuses are stored separately in the Upgrade fields.
 * Each constructor routes through Upgrade, which sets stats, grade and color and then prices the
 * item. Grade C uses BASE_PRICE; higher grades total a recipe of two lower-grade scythes plus
 * plushies, wood and scrap. Because the recipe constructs scythes, pricing recurses until it
 * reaches grade C.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reaper's Exclusive Weapon.
/// </summary>
public class ReaperScytheItem : Weapon {

	/// <summary>
	/// Filename of the Item.
	/// </summary>
	public const string FILENAME = "ReaperScytheItem";

	/// <summary>
	/// Display Name of the Item.
	/// </summary>
	public const string NAME = "Reaper's Scythe";

	/// <summary>
	/// Item type. (Used for Inventory sorting and display).
	/// </summary>
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;

	/// <summary>
	/// Price of the common-grade Weapon.
	/// </summary>
	public const float BASE_PRICE = 1545f;

	#region Constructors
	/// <summary>
	/// Instantiates a default common-grade Item.
	/// </summary>
	public ReaperScytheItem() {
		// Init zeroes the bonuses, so a default scythe starts at 3 damage and 3 armor penetration.
		Init(Item.Grade.C);
	}
		
	/// <summary>
	/// Instantiates an Item of the given grade.
	/// </summary>
	public ReaperScytheItem(Item.Grade grade) {
		// For SSS this constructs 62 scythes, 2 SS through 32 C, while pricing, plus the
		// materials.
		Init(grade);
	}
		
	/// <summary>
	/// Instantiates an Item with specific properties.
	/// </summary>
	public ReaperScytheItem(Equipment clone)
	{
		// Copies the enchant bonuses, count and grade. The base stats are then rebuilt by Upgrade.
		// The item type comes from the source instead of ITEM_TYPE. A null source throws on this
		// first access.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.GrimReaper;
		
		// Placed after _grade is set because Upgrade reads it for stats, color and prices.
		Upgrade(_grade);
	}
	
	/// <summary>
	/// Clones the provided Item into a new instance.
	/// </summary>
	public override Item Clone(Item itemToClone) {
		// Throws InvalidCastException if itemToClone is not Equipment.
		Item item = new ReaperScytheItem((Equipment)itemToClone);
		return item;
	}
	
	/// <summary>
	/// Applies stat boosts to this item.
	/// </summary>
	public override void Enchant()
	{
		// Raised first, so the parity checks below use the updated count.
		NumberOfUpgrades++;
		
		// At C and B, armor penetration rises only on even counts. Four B enchants from zero give
		// UpgradeDMG 8 and UpgradeApen 2. From A upward, both rise every time.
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
			UpgradeDMG += 6f;
			UpgradeApen += 5f;
		}
		else if (Grade_ == Item.Grade.SS) {
			UpgradeDMG += 15f;
			UpgradeApen += 12f;
		}
		else if (Grade_ == Item.Grade.SSS) {
			UpgradeDMG += 32f;
			UpgradeApen += 25f;
		}
	}
	#endregion

	#region Setters
	/// <summary>
	/// Sets name, type, restriction and zeroed bonuses, then calls Upgrade. NumberOfUpgrades is
	/// left as it was.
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
		_restrictToSpirit = Weapon.RestrictToSpirit.GrimReaper;
		Upgrade(grade);
	}
	/// <summary>
	/// Upgrades this item's stats.
	/// </summary>
	public override void Upgrade(Item.Grade grade) {
		// An unlisted grade keeps the previous stats and color, but the grade and prices are still
		// updated below.
		switch(grade) {
			case Item.Grade.C:
				_dmg = 3f;
				_aPen = 3f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_C_COLOR;
				break;
			case Item.Grade.B:
				_dmg = 6f;
				_aPen = 6f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_B_COLOR;
				break;
			case Item.Grade.A:
				_dmg = 12f;
				_aPen = 12f;
				_speed = 0f;
				_cd = 0f;
				_ft = 0f;
				_se = 0;
				_gradeColor = WSStatic.GRADE_A_COLOR;
				break;
			case Item.Grade.S:
				_dmg = 30f;
				_aPen = 30f;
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
		
		// Set before pricing because GetCraftingItems chooses its recipe from _grade, not from the
		// argument.
		_grade = grade;
		
		// Calculated in Upgrade method to ensure proper values.
		if (grade == Item.Grade.C) {
			_buyPrice = (int)(BASE_PRICE);	// Use the published price for the base item.
		}
		else {
			// A B scythe costs round((2 × 1545 + 2 × plushie + wood + scrap) ×
			// BUY_PRICE_MODIFIER), with all materials at grade C. Mathf.RoundToInt sends halves to
			// the even integer.
			_buyPrice = 0;
			foreach (Item i in GetCraftingItems()) {
				if (i != null)
					_buyPrice += i.BuyPrice;
			}
			
			_buyPrice = Mathf.RoundToInt(_buyPrice*BUY_PRICE_MODIFIER);
		}

		// Taken from the finished buy price, so it scales with the recipe total.
		_sellPrice = Mathf.RoundToInt(_buyPrice*SELL_PRICE_MODIFIER);
	}
	#endregion
	
	#region Getters
	/// <summary>
	/// At grade C the recipe is one C scythe. Every higher grade lists six parts one grade lower:
	/// two scythes, two plushies, one wood and one metal scrap.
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
				item1 = new ReaperScytheItem(Item.Grade.C);
				
				break;
			case Item.Grade.B:
				item1 = new ReaperScytheItem(Item.Grade.C);
				item2 = new ReaperScytheItem(Item.Grade.C);
				item3 = new GrimReaperPlushie(Item.Grade.C);
				item4 = new WoodItem(Item.Grade.C);
				item5 = new GrimReaperPlushie(Item.Grade.C);
				item6 = new MetalScrapItem(Item.Grade.C);
				
				break;
			case Item.Grade.A:
				item1 = new ReaperScytheItem(Item.Grade.B);
				item2 = new ReaperScytheItem(Item.Grade.B);
				item3 = new GrimReaperPlushie(Item.Grade.B);
				item4 = new WoodItem(Item.Grade.B);
				item5 = new GrimReaperPlushie(Item.Grade.B);
				item6 = new MetalScrapItem(Item.Grade.B);
				
				break;
			case Item.Grade.S:
				item1 = new ReaperScytheItem(Item.Grade.A);
				item2 = new ReaperScytheItem(Item.Grade.A);
				item3 = new GrimReaperPlushie(Item.Grade.A);
				item4 = new WoodItem(Item.Grade.A);
				item5 = new GrimReaperPlushie(Item.Grade.A);
				item6 = new MetalScrapItem(Item.Grade.A);

				break;
			case Item.Grade.SS:
				item1 = new ReaperScytheItem(Item.Grade.S);
				item2 = new ReaperScytheItem(Item.Grade.S);
				item3 = new GrimReaperPlushie(Item.Grade.S);
				item4 = new WoodItem(Item.Grade.S);
				item5 = new GrimReaperPlushie(Item.Grade.S);
				item6 = new MetalScrapItem(Item.Grade.S);

				break;
			case Item.Grade.SSS:
				item1 = new ReaperScytheItem(Item.Grade.SS);
				item2 = new ReaperScytheItem(Item.Grade.SS);
				item3 = new GrimReaperPlushie(Item.Grade.SS);
				item4 = new WoodItem(Item.Grade.SS);
				item5 = new GrimReaperPlushie(Item.Grade.SS);
				item6 = new MetalScrapItem(Item.Grade.SS);

				break;
		}
		
		// Parts are added in slot order with empty slots skipped, giving one entry at C and six
		// above.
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
		return "Reaper's\nScythe";
	}
	
	/// <summary>
	/// N0 prints whole numbers grouped by the current culture.
	/// </summary>
	public override string GetDescription() {
		return string.Format("Exclusive to Grim Reaper\n\nDamage: {0}\nAPen: {1}"
			,Damage.ToString("N0")
			,Apen.ToString("N0"));
	}
	
	public override string GetImageName() {
		return "scythe";
	}
	#endregion
}
