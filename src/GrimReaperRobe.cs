/*
 * Defines the Reaper's Robe accessory. Its grade sets equal base _dmg and _aPen values, with _se
 * fixed at zero at every grade, along with a colour and prices. Enchant adds per-grade increments
 * to UpgradeDMG and UpgradeApen and has no 99-enchant SE step. Each constructor finishes in
 * Upgrade, which sets _grade before pricing. The pricing step prices grade C at BASE_PRICE and
 * higher grades from the summed buy prices of their lower-grade ingredients, which include
 * plushies, cat fur and bone.
 */
using System.Collections.Generic;
using UnityEngine;

public class GrimReaperRobe : Accessory {
	
	public const string FILENAME = "GrimReaperRobe";
	public const string NAME = "Reaper's Robe";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	/// <summary>
	/// This is the fixed price of grade C; higher grades reach their prices recursively through the
	/// ingredient list.
	/// </summary>
	public const float BASE_PRICE = 600f;
	
	public GrimReaperRobe(){
		Init(Grade.C);
	}
	
	public GrimReaperRobe(Grade grade){
		Init(grade);
	}
	
	/// <summary>
	/// Copies the enchant totals and count, then regenerates the grade-based stats and prices
	/// through Upgrade.
	/// </summary>
	public GrimReaperRobe(Equipment clone){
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
		// A non-Equipment argument makes this cast throw InvalidCastException.
		Item clone = new GrimReaperRobe((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant(){
		
		NumberOfUpgrades++;
		
		// Example: five grade A enchants add 10 to both UpgradeDMG and UpgradeApen. Grade SSS adds
		// 6 to each per call, and an unlisted grade adds nothing while the count still rises.
		if(Grade_ == Grade.C){
			UpgradeDMG = UpgradeDMG + 1;
			UpgradeApen = UpgradeApen + 1;
		} else if(Grade_ == Grade.B){
			UpgradeDMG = UpgradeDMG + 1;
			UpgradeApen = UpgradeApen + 2;
		} else if(Grade_ == Grade.A){
			UpgradeDMG = UpgradeDMG + 2;
			UpgradeApen = UpgradeApen + 2;
		} else if(Grade_ == Grade.S){
			UpgradeDMG = UpgradeDMG + 2;
			UpgradeApen = UpgradeApen + 3;
		} else if(Grade_ == Grade.SS){
			UpgradeDMG = UpgradeDMG + 3;
			UpgradeApen = UpgradeApen + 3;
		} else if(Grade_ == Grade.SSS){
			UpgradeDMG = UpgradeDMG + 6;
			UpgradeApen = UpgradeApen + 6;
		}
		
	}
	
	/// <summary>
	/// Zeroes the Upgrade* totals without resetting NumberOfUpgrades, then applies the grade.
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
		
		// At every listed grade _dmg and _aPen are equal and _se is zero. An unlisted grade keeps
		// the previous values.
		switch(grade){
		case Grade.C:
			_dmg = 1;
			_aPen = 1;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break; 
		case Grade.B:
			_dmg = 3;
			_aPen = 3;
			_speed = 0f;
			_cd = 0;
			_ft = 0;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			_dmg = 5;
			_aPen = 5;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			_dmg = 7;
			_aPen = 7;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			_dmg = 10;
			_aPen = 10;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			_dmg = 20;
			_aPen = 20;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// This is set before pricing because GetCraftingItems switches on _grade, not on the
		// parameter.
		_grade = grade;
		

		// Skipping the ingredient list at grade C ends the recursion, since grade C's list holds a
		// grade C robe. Example: grade B costs (2 × 600 + a C plushie, C cat fur and C bone) ×
		// BUY_PRICE_MODIFIER, rounded.
		if(grade == Grade.C){
			_buyPrice = (int)BASE_PRICE;
		} else {
			_buyPrice = 0;
			// Each robe ingredient prices itself on construction, so an SSS robe builds 2 + 4 + 8
			// + 16 + 32 = 62 lower-grade robes.
			List<Item> itemList = GetCraftingItems();
			foreach(Item item in itemList){
				if(item != null)
					_buyPrice = _buyPrice + item.BuyPrice;
			}
			_buyPrice = Mathf.RoundToInt(_buyPrice * Item.BUY_PRICE_MODIFIER);
		}
		
		// The sell price is taken from the already rounded buy price.
		_sellPrice = Mathf.RoundToInt(_buyPrice * Item.SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// Builds fresh ingredients one grade lower: two robes plus a plushie, cat fur and bone. From
	/// grade A upward a second plushie fills item6, giving six entries against five at grade B and
	/// one at grade C.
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
			item1 = new GrimReaperRobe(Grade.C);
			break;
		case Grade.B:
			item1 = new GrimReaperRobe(Grade.C);
			item2 = new GrimReaperRobe(Grade.C);
			item3 = new GrimReaperPlushie(Grade.C);
			item4 = new CatFurItem(Grade.C);
			item5 = new BoneItem(Grade.C);
			break;
		case Grade.A:
			item1 = new GrimReaperRobe(Grade.B);
			item2 = new GrimReaperRobe(Grade.B);
			item3 = new GrimReaperPlushie(Grade.B);
			item4 = new CatFurItem(Grade.B);
			item5 = new BoneItem(Grade.B);
			item6 = new GrimReaperPlushie(Grade.B);
			break;
		case Grade.S:
			item1 = new GrimReaperRobe(Grade.A);
			item2 = new GrimReaperRobe(Grade.A);
			item3 = new GrimReaperPlushie(Grade.A);
			item4 = new CatFurItem(Grade.A);
			item5 = new BoneItem(Grade.A);
			item6 = new GrimReaperPlushie(Grade.A);
			break;
		case Grade.SS:
			item1 = new GrimReaperRobe(Grade.S);
			item2 = new GrimReaperRobe(Grade.S);
			item3 = new GrimReaperPlushie(Grade.S);
			item4 = new CatFurItem(Grade.S);
			item5 = new BoneItem(Grade.S);
			item6 = new GrimReaperPlushie(Grade.S);
			break;
		case Grade.SSS:
			item1 = new GrimReaperRobe(Grade.SS);
			item2 = new GrimReaperRobe(Grade.SS);
			item3 = new GrimReaperPlushie(Grade.SS);
			item4 = new CatFurItem(Grade.SS);
			item5 = new BoneItem(Grade.SS);
			item6 = new GrimReaperPlushie(Grade.SS);
			break;
		}
		
		// Unassigned slots stay null and are skipped, which keeps list length tied to grade.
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
		return "Reaper's\nRobe";
	}
		
	/// <summary>
	/// Shows only the Damage and Apen properties, without decimals, because this item's other stats
	/// stay zero.
	/// </summary>
	public override string GetDescription(){
		return "Damage: " +  Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName(){
		return "grimreaper_robe";
	}
}
