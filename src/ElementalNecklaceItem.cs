/*
 * Defines the Elemental Necklace accessory, whose grade fixes equal negative base _cd and _speed
 * values, a colour and the buy and sell prices. Enchant adds per-grade reductions to UpgradeCD and
 * UpgradeSpeed. Each constructor calls Upgrade last. Upgrade sets _grade before pricing, because
 * grades above C are priced by building their lower-grade ingredients through GetCraftingItems and
 * summing the ingredients' buy prices.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElementalNecklaceItem : Accessory {

	public const string FILENAME = "ElementalNecklaceItem";
	public const string NAME = "Elemental Necklace";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	/// <summary>
	/// This is the fixed buy price of grade C; every other grade's price is built up from it
	/// recursively.
	/// </summary>
	public const float BASE_PRICE = 950f;
	
	public ElementalNecklaceItem(){
		Init(Grade.C);
	}
	
	public ElementalNecklaceItem(Grade grade){
		Init(grade);
	}
	
	/// <summary>
	/// Copies the enchant totals, the count, the type and the grade, then has Upgrade regenerate
	/// base stats and prices from the grade.
	/// </summary>
	public ElementalNecklaceItem(Equipment clone){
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
		Upgrade(_grade);
	}
	
	public override Item Clone (Item itemToClone) {
		// Throws InvalidCastException if itemToClone is not an Equipment.
		Item clone = new ElementalNecklaceItem((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant(){
		
		// Incrementing first makes the 99 test below fire on the 99th enchant.
		NumberOfUpgrades++;
		
		// Both totals fall by the same step, from 0.01 at C to 0.015 at SSS. Example: ten grade C
		// enchants bring each total to about -0.1, matching the grade C base value.
		if(Grade_ == Grade.C){
			UpgradeCD = UpgradeCD - 0.01f;
			UpgradeSpeed = UpgradeSpeed - 0.01f;
		} else if(Grade_ == Grade.B){
			UpgradeCD = UpgradeCD - 0.011f;
			UpgradeSpeed = UpgradeSpeed - 0.011f;
		} else if(Grade_ == Grade.A){
			UpgradeCD = UpgradeCD - 0.012f;
			UpgradeSpeed = UpgradeSpeed - 0.012f;
		} else if(Grade_ == Grade.S){
			UpgradeCD = UpgradeCD - 0.013f;
			UpgradeSpeed = UpgradeSpeed - 0.013f;
		} else if(Grade_ == Grade.SS){
			UpgradeCD = UpgradeCD - 0.014f;
			UpgradeSpeed = UpgradeSpeed - 0.014f;
		} else if(Grade_ == Grade.SSS){
			UpgradeCD = UpgradeCD - 0.015f;
			UpgradeSpeed = UpgradeSpeed - 0.015f;
		}
		
		// The == test means SE is reduced once only, at exactly 99 enchants.
		if(NumberOfUpgrades == 99){
			UpgradeSE--;
		}
	}
	
	/// <summary>
	/// Resets the enchant totals to zero and then applies the grade; NumberOfUpgrades is not reset
	/// here.
	/// </summary>
	private void Init(Grade grade){
		
		Name_ = NAME;
		ItemQuantity = 1;
		UpgradeDMG = 0;
		UpgradeApen = 0;
		UpgradeSpeed = 0;
		UpgradeCD = 0;
		UpgradeFT = 0;
		UpgradeSE = 0;
		_itemType = ItemType.Acc;
		
		Upgrade(grade);
	}
	
	public override void Upgrade(Grade grade){
		
		// At every listed grade _cd equals _speed. An unlisted grade leaves the earlier values in
		// place.
		switch(grade){
		case Grade.C:
			_dmg = 0f;
			_aPen = 0f;
			_speed = -0.1f;
			_cd = -0.1f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break; 
		case Grade.B:
			_dmg = 0f;
			_aPen = 0f;
			_speed = -0.15f;
			_cd = -0.15f;
			_ft = 0;
			_se = -1;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			_dmg = 0;
			_aPen = 0;
			_speed = -0.2f;
			_cd = -0.2f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			_dmg = 0;
			_aPen = 0;
			_speed = -0.25f;
			_cd = -0.25f;
			_ft = 0;
			_se = -1;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			_dmg = 0f;
			_aPen = 0;
			_speed = -0.3f;
			_cd = -0.3f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			_dmg = 0f;
			_aPen = 0;
			_speed = -0.35f;
			_cd = -0.35f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// GetCraftingItems reads this field, so it must be assigned before pricing.
		_grade = grade;
		

		// Grade C skips the ingredient list, because its ingredient is itself at grade C and would
		// recurse without end. Example: grade B costs (2 × 950 + two C ores + one C rope) ×
		// BUY_PRICE_MODIFIER, rounded.
		if(grade == Grade.C){
			_buyPrice = (int)BASE_PRICE;
		} else {
			_buyPrice = 0;
			// Each listed necklace prices itself the same way, so an SSS necklace constructs 62
			// lower-grade necklaces on the way down to grade C.
			List<Item> itemList = GetCraftingItems();
			foreach(Item item in itemList){
				if(item != null)
					_buyPrice = _buyPrice + item.BuyPrice;
			}
			_buyPrice = Mathf.RoundToInt(_buyPrice * Item.BUY_PRICE_MODIFIER);
		}
		
		// The sell price is computed from the rounded buy price, so the two roundings compound.
		_sellPrice = Mathf.RoundToInt(_buyPrice * Item.SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// Builds new items each call: two necklaces one grade down, two ores and one rope of that
	/// grade. Grade C yields a single grade C necklace.
	/// </summary>
	public override List<Item> GetCraftingItems(){
		List<Item> cList = new List<Item>();
		Item item1 = null;
		Item item2 = null;
		Item item3 = null;
		Item item4 = null;
		Item item5 = null;
		Item item6 = null;
		
		switch(_grade){
		case Grade.C:
			item1 = new ElementalNecklaceItem(Grade.C);
			break;
		case Grade.B:
			item1 = new ElementalNecklaceItem(Grade.C);
			item2 = new ElementalNecklaceItem(Grade.C);
			item3 = new OreItem(Grade.C);
			item4 = new OreItem(Grade.C);
			item5 = new RopeItem(Grade.C);
			break;
		case Grade.A:
			item1 = new ElementalNecklaceItem(Grade.B);
			item2 = new ElementalNecklaceItem(Grade.B);
			item3 = new OreItem(Grade.B);
			item4 = new OreItem(Grade.B);
			item5 = new RopeItem(Grade.B);
			break;
		case Grade.S:
			item1 = new ElementalNecklaceItem(Grade.A);
			item2 = new ElementalNecklaceItem(Grade.A);
			item3 = new OreItem(Grade.A);
			item4 = new OreItem(Grade.A);
			item5 = new RopeItem(Grade.A);
			break;
		case Grade.SS:
			item1 = new ElementalNecklaceItem(Grade.S);
			item2 = new ElementalNecklaceItem(Grade.S);
			item3 = new OreItem(Grade.S);
			item4 = new OreItem(Grade.S);
			item5 = new RopeItem(Grade.S);
			break;
		case Grade.SSS:
			item1 = new ElementalNecklaceItem(Grade.SS);
			item2 = new ElementalNecklaceItem(Grade.SS);
			item3 = new OreItem(Grade.SS);
			item4 = new OreItem(Grade.SS);
			item5 = new RopeItem(Grade.SS);
			break;
		}
		
		// The null checks drop unassigned slots; item6 stays null in this class.
		if(item1 != null){
			cList.Add(item1);
		}

		if(item2 != null){
			cList.Add(item2);
		}
		
		if(item3 != null){
			cList.Add(item3);
		}
		
		if(item4 != null){
			cList.Add(item4);
		}
		
		if(item5 != null){
			cList.Add(item5);
		}
		
		if(item6 != null){
			cList.Add(item6);
		}
		
		return cList;
	}
	
	
	public override string GetDisplayName(){
		return "Elemental\nNecklace";
	}
		
	/// <summary>
	/// The CD and Speed properties are formatted with N2, and SE is shown without decimals.
	/// </summary>
	public override string GetDescription(){
		return "Cooldown: " + CD.ToString("N2") + "s"
		+ "\nAttack Rate: " + Speed.ToString("N2") + "s"
		+ "\nSE Cost: " + SE.ToString("N0");
	}
	
	public override string GetImageName(){
		return "elemental_necklace";
	}
}
