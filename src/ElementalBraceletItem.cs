/*
 * Defines the Elemental Bracelet accessory, whose grade (C through SSS) fixes its base _aPen and
 * _speed values, colour and prices, while enchant totals in the Upgrade* fields build up on top.
 * Every constructor ends in Upgrade, which records the grade and then prices the item. Grade C
 * uses BASE_PRICE, and higher grades sum the buy prices of the lower-grade ingredients from
 * GetCraftingItems, each priced the same way. Enchant changes only the Upgrade* fields and the
 * enchant count.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElementalBraceletItem : Accessory {

	public const string FILENAME = "ElementalBraceletItem";
	public const string NAME = "Elemental Bracelet";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	/// <summary>
	/// Only grade C uses this as its buy price directly; the prices of all higher grades derive
	/// from it through the ingredient chain.
	/// </summary>
	public const float BASE_PRICE = 1110f;
	
	public ElementalBraceletItem(){
		Init(Grade.C);
	}
	
	public ElementalBraceletItem(Grade grade){
		Init(grade);
	}
	
	/// <summary>
	/// Copies only the enchant state from the source, then calls Upgrade with the copied grade, so
	/// base stats, colour and prices are rebuilt rather than copied.
	/// </summary>
	public ElementalBraceletItem(Equipment clone){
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
		// The cast throws InvalidCastException when itemToClone is not an Equipment.
		Item clone = new ElementalBraceletItem((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant(){

		// The count rises before the bonus, so the check below sees the new value and the 99th
		// call lowers UpgradeSE.
		NumberOfUpgrades++;
		
		// A grade outside these six adds no bonus, but the count above has still risen.
		if(Grade_ == Grade.C){
			UpgradeApen = UpgradeApen + 1;
			UpgradeSpeed = UpgradeSpeed - 0.01f;
		} else if(Grade_ == Grade.B){
			UpgradeApen = UpgradeApen + 1;
			UpgradeSpeed = UpgradeSpeed - 0.011f;
		} else if(Grade_ == Grade.A){
			UpgradeApen = UpgradeApen + 1;
			UpgradeSpeed = UpgradeSpeed - 0.012f;
		} else if(Grade_ == Grade.S){
			UpgradeApen = UpgradeApen + 2;
			UpgradeSpeed = UpgradeSpeed - 0.013f;
		} else if(Grade_ == Grade.SS){
			UpgradeApen = UpgradeApen + 2;
			UpgradeSpeed = UpgradeSpeed - 0.014f;
		} else if(Grade_ == Grade.SSS){
			UpgradeApen = UpgradeApen + 5;
			UpgradeSpeed = UpgradeSpeed - 0.015f;
		}
		
		// This uses equality rather than >=, so UpgradeSE drops by one exactly once, on the call
		// that brings the count to 99.
		if(NumberOfUpgrades == 99){
			UpgradeSE--;
		}
	}
	
	/// <summary>
	/// Zeroes every Upgrade* field but leaves NumberOfUpgrades untouched.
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
		
		switch(grade){
		case Grade.C:
			_dmg = 0f;
			_aPen = 1f;
			_speed = -0.1f;
			_cd = 0f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break; 
		case Grade.B:
			_dmg = 0f;
			_aPen = 3f;
			_speed = -0.15f;
			_cd = 0;
			_ft = 0;
			_se = -1;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			_dmg = 0;
			_aPen = 5;
			_speed = -0.2f;
			_cd = 0f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			_dmg = 0;
			_aPen = 7;
			_speed = -0.25f;
			_cd = 0f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			_dmg = 0f;
			_aPen = 10;
			_speed = -0.3f;
			_cd = 0f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			_dmg = 0f;
			_aPen = 20;
			_speed = -0.35f;
			_cd = 0f;
			_ft = 0f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// This must come before pricing because GetCraftingItems switches on _grade, not on the
		// argument.
		_grade = grade;
		

		// Grade C never calls GetCraftingItems, and that ends the recursion. Example: grade B sums
		// two grade C bracelets (2 × 1110 = 2220), two grade C ores and one grade C rope, then
		// applies BUY_PRICE_MODIFIER and rounds.
		if(grade == Grade.C){
			_buyPrice = (int)BASE_PRICE;
		} else {
			_buyPrice = 0;
			// Each ingredient's constructor runs its own Upgrade. An SSS bracelet therefore builds
			// 2 SS, 4 S, 8 A, 16 B and 32 C bracelets (62 in all), plus the ores and ropes.
			List<Item> itemList = GetCraftingItems();
			foreach(Item item in itemList){
				if(item != null)
					_buyPrice = _buyPrice + item.BuyPrice;
			}
			_buyPrice = Mathf.RoundToInt(_buyPrice * Item.BUY_PRICE_MODIFIER);
		}
		
		// The sell price is derived from the already rounded buy price.
		_sellPrice = Mathf.RoundToInt(_buyPrice * Item.SELL_PRICE_MODIFIER);
	}
	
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
			item1 = new ElementalBraceletItem(Grade.C);
			break;
		case Grade.B:
			item1 = new ElementalBraceletItem(Grade.C);
			item2 = new ElementalBraceletItem(Grade.C);
			item3 = new OreItem(Grade.C);
			item4 = new OreItem(Grade.C);
			item5 = new RopeItem(Grade.C);
			break;
		case Grade.A:
			item1 = new ElementalBraceletItem(Grade.B);
			item2 = new ElementalBraceletItem(Grade.B);
			item3 = new OreItem(Grade.B);
			item4 = new OreItem(Grade.B);
			item5 = new RopeItem(Grade.B);
			break;
		case Grade.S:
			item1 = new ElementalBraceletItem(Grade.A);
			item2 = new ElementalBraceletItem(Grade.A);
			item3 = new OreItem(Grade.A);
			item4 = new OreItem(Grade.A);
			item5 = new RopeItem(Grade.A);
			break;
		case Grade.SS:
			item1 = new ElementalBraceletItem(Grade.S);
			item2 = new ElementalBraceletItem(Grade.S);
			item3 = new OreItem(Grade.S);
			item4 = new OreItem(Grade.S);
			item5 = new RopeItem(Grade.S);
			break;
		case Grade.SSS:
			item1 = new ElementalBraceletItem(Grade.SS);
			item2 = new ElementalBraceletItem(Grade.SS);
			item3 = new OreItem(Grade.SS);
			item4 = new OreItem(Grade.SS);
			item5 = new RopeItem(Grade.SS);
			break;
		}
		
		// Slots left null for the current grade are skipped. item6 is never assigned here, so
		// grades B through SSS return five entries and grade C returns one.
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
		return "Elemental\nBracelet";
	}
		
	/// <summary>
	/// N0 and N2 give zero or two decimals and use the current culture's separators.
	/// </summary>
	public override string GetDescription(){
		return "APen: " +  Apen.ToString("N0")
		+ "\nAttack Rate: " + Speed.ToString("N2") + "s"
		+ "\nSE Cost: " + SE.ToString("N0");
	}
	
	public override string GetImageName(){
		return "elemental_bracelet";
	}
}
