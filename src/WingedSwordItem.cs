/*
 * Models a weapon usable only by Cecilia, run through the same grade pipeline as the other
 * weapons. Each constructor goes through Upgrade, which sets grade-based base stats and colour,
 * then prices grade C from BASE_PRICE and higher grades from the recipe in GetCraftingItems. That
 * recipe pairs the previous-grade sword with dress, wing, plushie and flower items of that grade,
 * each priced recursively by its own constructor. Enchant stacks per-grade bonuses in the Upgrade
 * fields, and the damage bonus doubles at every grade.
 */
using UnityEngine;
using System.Collections.Generic;

public class WingedSwordItem : Weapon {
	#region Constants
	public const string FILENAME = "WingedSwordItem";
	public const string NAME = "Winged Sword";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	
	/// <summary>
	/// Used directly only at grade C, yet every higher grade's price bottoms out at this value.
	/// </summary>
	public const float BASE_PRICE = 2105;
	#endregion
	
	#region Constructors	
	public WingedSwordItem() {
		Init(Grade.C);
	}
	
	public WingedSwordItem(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Copies the source's enchant bonuses, count, name, type and grade. The Cecilia restriction is
	/// fixed here, and base stats and prices are recomputed by Upgrade.
	/// </summary>
	public WingedSwordItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.Cecilia;
		Upgrade(_grade);
	}
	#endregion
	
	#region Methods
	public override Item Clone(Item itemToClone) {
		Item newItem = new WingedSwordItem((Equipment)itemToClone);
		
		return newItem;
	}
	
	public override void Enchant() {
		// The damage bonus runs 1, 2, 4, 8, 16, 32 from C to SSS. At C and B, armour-pen grows
		// only on even counts, so four enchants from zero at grade B give +8 damage and +2
		// armour-pen.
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
			UpgradeDMG += 4;
			UpgradeApen += 1;
		} else if (Grade_ == Item.Grade.S) {
			UpgradeDMG += 8;
			UpgradeApen += 6;
		} else if (Grade_ == Item.Grade.SS) {
			UpgradeDMG += 16;
			UpgradeApen += 12;
		} else if (Grade_ == Item.Grade.SSS) {
			UpgradeDMG += 32;
			UpgradeApen += 24;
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
		_restrictToSpirit = RestrictToSpirit.Cecilia;
		Upgrade(grade);
	}
	
	public override void Upgrade(Grade grade) {
		switch (grade) {
		case Grade.C: 
			_dmg = 3;
			_aPen = 3;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B: 
			_dmg = 6;
			_aPen = 6;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A: 
			_dmg = 12;
			_aPen = 12;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S: 
			_dmg = 19;
			_aPen = 19;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS: 
			_dmg = 27;
			_aPen = 27;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS: 
			_dmg = 34;
			_aPen = 34;
			_speed = 0;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		// Must come before pricing, since GetCraftingItems reads _grade to choose the recipe.
		_grade = grade;
		
		// Grade C stops the recursion, because its recipe is another grade C sword. Each higher
		// grade sums its six recipe items' buy prices and scales the sum by the buy modifier. The
		// sell price is then always derived from that buy price.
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
		
		// Every slot is filled from grade B up, giving six items. CeciliaPlushieItem fills both
		// component2 and material1, so its price counts twice in Upgrade. Grade C returns only a
		// single grade C sword.
		switch (_grade) {
		case Grade.C:
			gear1 = new WingedSwordItem(Grade.C);
			break;
		case Grade.B:
			gear1 = new WingedSwordItem(Grade.C);
			gear2 = new CeciliaDressItem(Grade.C);
			component1 = new CeciliaWingItem(Grade.C);
			component2 = new CeciliaPlushieItem(Grade.C);
			material1 = new CeciliaPlushieItem(Grade.C);
			material2 = new SakuraFlowerItem(Grade.C);
			break;
		case Grade.A:
			gear1 = new WingedSwordItem(Grade.B);
			gear2 = new CeciliaDressItem(Grade.B);
			component1 = new CeciliaWingItem(Grade.B);
			component2 = new CeciliaPlushieItem(Grade.B);
			material1 = new CeciliaPlushieItem(Grade.B);
			material2 = new SakuraFlowerItem(Grade.B);
			break;
		case Grade.S:
			gear1 = new WingedSwordItem(Grade.A);
			gear2 = new CeciliaDressItem(Grade.A);
			component1 = new CeciliaWingItem(Grade.A);
			component2 = new CeciliaPlushieItem(Grade.A);
			material1 = new CeciliaPlushieItem(Grade.A);
			material2 = new SakuraFlowerItem(Grade.A);
			break;
		case Grade.SS:
			gear1 = new WingedSwordItem(Grade.S);
			gear2 = new CeciliaDressItem(Grade.S);
			component1 = new CeciliaWingItem(Grade.S);
			component2 = new CeciliaPlushieItem(Grade.S);
			material1 = new CeciliaPlushieItem(Grade.S);
			material2 = new SakuraFlowerItem(Grade.S);
			break;
		case Grade.SSS:
			gear1 = new WingedSwordItem(Grade.SS);
			gear2 = new CeciliaDressItem(Grade.SS);
			component1 = new CeciliaWingItem(Grade.SS);
			component2 = new CeciliaPlushieItem(Grade.SS);
			material1 = new CeciliaPlushieItem(Grade.SS);
			material2 = new SakuraFlowerItem(Grade.SS);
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
		return "Winged\nSword";
	}
	
	public override string GetDescription() {
		return "Exclusive to Cecilia\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName() {
		return "winged_sword";
	}
	#endregion
}
