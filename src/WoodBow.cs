/*
 * Models a bow usable only by the SneakyCat spirit. Its constructors route through Upgrade, which
 * sets grade-based base stats and colour. Upgrade then prices grade C from BASE_PRICE and higher
 * grades from the lower-grade recipe in GetCraftingItems, each recipe item pricing itself
 * recursively. Enchant adds grade-dependent bonuses to the Upgrade fields without touching the
 * base stats.
 */
using UnityEngine;
using System.Collections.Generic;

public class WoodBow : Weapon {
	#region Constants
	public const string FILENAME = "WoodBow";
	public const string NAME = "Bow";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	
	/// <summary>
	/// Only grade C bows take this price directly; every higher grade's price is built up from it
	/// through the recipe.
	/// </summary>
	public const float BASE_PRICE = 100;
	#endregion
	
	#region Constructors	
	public WoodBow() {
		Init(Grade.C);
	}
	
	public WoodBow(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Keeps the source's enchant bonuses, count and grade, but rebuilds base stats and prices
	/// through Upgrade and sets the SneakyCat restriction itself.
	/// </summary>
	public WoodBow(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.SneakyCat;
		Upgrade(_grade);
	}
	#endregion
	
	#region Methods
	public override Item Clone(Item itemToClone) {
		Item newItem = new WoodBow((Equipment)itemToClone);
		
		return newItem;
	}
	
	public override void Enchant() {
		// Incremented before the parity check, so at grades C and B armour-pen rises only on the
		// second, fourth and later enchants. From grade A up, every enchant raises both stats, for
		// example +6 damage and +4 armour-pen at grade S.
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
			UpgradeDMG += 6;
			UpgradeApen += 4;
		} else if (Grade_ == Item.Grade.SS) {
			UpgradeDMG += 10;
			UpgradeApen += 6;
		} else if (Grade_ == Item.Grade.SSS) {
			UpgradeDMG += 18;
			UpgradeApen += 12;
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
		_restrictToSpirit = RestrictToSpirit.SneakyCat;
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
			_dmg = 4;
			_aPen = 4;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A: 
			_dmg = 7;
			_aPen = 7;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S: 
			_dmg = 12;
			_aPen = 12;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS: 
			_dmg = 17;
			_aPen = 17;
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
		// Set before pricing because GetCraftingItems chooses the recipe from _grade.
		_grade = grade;
		
		// Grade C ends the recursion, since its recipe is a grade C bow. For example, a grade B
		// bow sums two grade C bows at 100 each (200) plus an ore and a cat fur, and that total is
		// then scaled by the buy modifier.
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
		
		// From grade A up, material1 stays null, so the list holds five items: two lower-grade
		// bows, ore, cat fur, then rope. Grade B holds four, with no rope.
		switch (_grade) {
		case Grade.C:
			gear1 = new WoodBow(Grade.C);
			break;
		case Grade.B:
			gear1 = new WoodBow(Grade.C);
			gear2 = new WoodBow(Grade.C);
			component1 = new OreItem(Grade.C);
			material1 = new CatFurItem(Grade.C);
			break;
		case Grade.A:
			gear1 = new WoodBow(Grade.B);
			gear2 = new WoodBow(Grade.B);
			component1 = new OreItem(Grade.B);
			component2 = new CatFurItem(Grade.B);
			material2 = new RopeItem(Grade.B);
			break;
		case Grade.S:
			gear1 = new WoodBow(Grade.A);
			gear2 = new WoodBow(Grade.A);
			component1 = new OreItem(Grade.A);
			component2 = new CatFurItem(Grade.A);
			material2 = new RopeItem(Grade.A);
			break;
		case Grade.SS:
			gear1 = new WoodBow(Grade.S);
			gear2 = new WoodBow(Grade.S);
			component1 = new OreItem(Grade.S);
			component2 = new CatFurItem(Grade.S);
			material2 = new RopeItem(Grade.S);
			break;
		case Grade.SSS:
			gear1 = new WoodBow(Grade.SS);
			gear2 = new WoodBow(Grade.SS);
			component1 = new OreItem(Grade.SS);
			component2 = new CatFurItem(Grade.SS);
			material2 = new RopeItem(Grade.SS);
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
		// Returns NAME on one line, unlike the wand and sword, whose display names break over two
		// lines.
		return NAME;
	}
	
	public override string GetDescription() {
		return "Exclusive to Sneaky Cat\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName() {
		return "wood_bow";
	}
	#endregion
}
