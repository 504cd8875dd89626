/*
 * Defines the Elemental Ring accessory. Its grade gives a negative base _cd and an equal positive
 * base _ft, plus a colour and prices, and its _speed stays zero. Enchant lowers UpgradeCD and
 * raises UpgradeFT by the same per-grade step. Construction always ends in Upgrade, which sets the
 * grade first and then prices the ring. For grade C the price is BASE_PRICE; above C it is the
 * summed buy price of freshly built lower-grade ingredients.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElementalRingItem : Accessory {

	public const string FILENAME = "ElementalRingItem";
	public const string NAME = "Elemental Ring";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	/// <summary>
	/// Only grade C uses this as its price; all higher grades inherit it through their ingredients.
	/// </summary>
	public const float BASE_PRICE = 950f;
	
	public ElementalRingItem(){
		Init(Grade.C);
	}
	
	public ElementalRingItem(Grade grade){
		Init(grade);
	}
	
	/// <summary>
	/// Takes the enchant totals, count, type and grade from the source; Upgrade then rebuilds the
	/// grade-based stats, colour and prices.
	/// </summary>
	public ElementalRingItem(Equipment clone){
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
		Item clone = new ElementalRingItem((Equipment)itemToClone);
		return clone;
	}
	
	public override void Enchant(){
		
		// The count is raised before the bonus, so the 99th enchant is the one caught below.
		NumberOfUpgrades++;
		
		// Example: at grade S one enchant gives UpgradeCD -0.013 and UpgradeFT +0.013. A grade not
		// listed only raises the count.
		if(Grade_ == Grade.C){
			UpgradeCD = UpgradeCD - 0.01f;
			UpgradeFT = UpgradeFT + 0.01f;
		} else if(Grade_ == Grade.B){
			UpgradeCD = UpgradeCD - 0.011f;
			UpgradeFT = UpgradeFT + 0.011f;
		} else if(Grade_ == Grade.A){
			UpgradeCD = UpgradeCD - 0.012f;
			UpgradeFT = UpgradeFT + 0.012f;
		} else if(Grade_ == Grade.S){
			UpgradeCD = UpgradeCD - 0.013f;
			UpgradeFT = UpgradeFT + 0.013f;
		} else if(Grade_ == Grade.SS){
			UpgradeCD = UpgradeCD - 0.014f;
			UpgradeFT = UpgradeFT + 0.014f;
		} else if(Grade_ == Grade.SSS){
			UpgradeCD = UpgradeCD - 0.015f;
			UpgradeFT = UpgradeFT + 0.015f;
		}
		
		// Equality makes this a one-time reduction of UpgradeSE at exactly 99 enchants.
		if(NumberOfUpgrades == 99){
			UpgradeSE--;
		}
	}
	
	/// <summary>
	/// Clears every Upgrade* total before applying the grade; the enchant count is left as it was.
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
		
		// At each listed grade, _ft is the negation of _cd. An unlisted grade keeps the old
		// values.
		switch(grade){
		case Grade.C:
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.1f;
			_ft = 0.1f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break; 
		case Grade.B:
			_dmg = 0f;
			_aPen = 0f;
			_speed = 0f;
			_cd = -0.15f;
			_ft = 0.15f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			_dmg = 0;
			_aPen = 0;
			_speed = 0f;
			_cd = -0.2f;
			_ft = 0.2f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			_dmg = 0;
			_aPen = 0;
			_speed = 0f;
			_cd = -0.25f;
			_ft = 0.25f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			_dmg = 0f;
			_aPen = 0;
			_speed = 0f;
			_cd = -0.3f;
			_ft = 0.3f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			_dmg = 0f;
			_aPen = 0;
			_speed = 0f;
			_cd = -0.35f;
			_ft = 0.35f;
			_se = -1;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// This assignment precedes pricing because GetCraftingItems selects ingredients by _grade.
		_grade = grade;
		

		// Grade C must not call GetCraftingItems, since it would build another grade C ring whose
		// Upgrade would do the same again. Example: grade B costs (2 × 950 + two C ores + one C
		// rope) × BUY_PRICE_MODIFIER, rounded.
		if(grade == Grade.C){
			_buyPrice = (int)BASE_PRICE;
		} else {
			_buyPrice = 0;
			// Every ingredient ring prices itself on construction. Pricing an SSS ring therefore
			// creates 62 rings below it, halving down to 32 at grade C.
			List<Item> itemList = GetCraftingItems();
			foreach(Item item in itemList){
				if(item != null)
					_buyPrice = _buyPrice + item.BuyPrice;
			}
			_buyPrice = Mathf.RoundToInt(_buyPrice * Item.BUY_PRICE_MODIFIER);
		}
		
		// The sell price comes from the rounded buy price.
		_sellPrice = Mathf.RoundToInt(_buyPrice * Item.SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// Returns new instances, not shared ones: two rings one grade lower plus two ores and a rope
	/// of that grade, or a single grade C ring at grade C.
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
			item1 = new ElementalRingItem(Grade.C);
			break;
		case Grade.B:
			item1 = new ElementalRingItem(Grade.C);
			item2 = new ElementalRingItem(Grade.C);
			item3 = new OreItem(Grade.C);
			item4 = new OreItem(Grade.C);
			item5 = new RopeItem(Grade.C);
			break;
		case Grade.A:
			item1 = new ElementalRingItem(Grade.B);
			item2 = new ElementalRingItem(Grade.B);
			item3 = new OreItem(Grade.B);
			item4 = new OreItem(Grade.B);
			item5 = new RopeItem(Grade.B);
			break;
		case Grade.S:
			item1 = new ElementalRingItem(Grade.A);
			item2 = new ElementalRingItem(Grade.A);
			item3 = new OreItem(Grade.A);
			item4 = new OreItem(Grade.A);
			item5 = new RopeItem(Grade.A);
			break;
		case Grade.SS:
			item1 = new ElementalRingItem(Grade.S);
			item2 = new ElementalRingItem(Grade.S);
			item3 = new OreItem(Grade.S);
			item4 = new OreItem(Grade.S);
			item5 = new RopeItem(Grade.S);
			break;
		case Grade.SSS:
			item1 = new ElementalRingItem(Grade.SS);
			item2 = new ElementalRingItem(Grade.SS);
			item3 = new OreItem(Grade.SS);
			item4 = new OreItem(Grade.SS);
			item5 = new RopeItem(Grade.SS);
			break;
		}
		
		// Null slots are skipped; item6 is never filled in this class, so lists hold at most five
		// items.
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
		return "Elemental\nRing";
	}
		
	/// <summary>
	/// Unlike the other lines, SE uses plain ToString with no N format.
	/// </summary>
	public override string GetDescription(){
		return "Cooldown: " + CD.ToString("N2") + "s"
		+ "\nField Time: " +  FT.ToString("N2") + "s"
		+ "\nSE Cost: " + SE.ToString();
	}
	
	public override string GetImageName(){
		return "elemental_ring";
	}
}
