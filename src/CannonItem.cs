/*
 * Builds a cannon weapon item tied to the Kangaroo spirit, with base stats, grade color and prices
 * set by Upgrade for one of six grades, C through SSS. Init clears the enchantment bonuses and
 * calls Upgrade; the copy constructor keeps the source's bonuses and upgrade count and then calls
 * Upgrade. Upgrade prices grade C from BASE_PRICE and higher grades from the summed buy prices of
 * the parts GetCraftingItems constructs, which makes building a cannon recursive down to grade C.
 * Enchant adds only to the Upgrade* bonuses.
 */
using UnityEngine;
using System.Collections.Generic;

public class CannonItem : Weapon
{
	public const string FILENAME		= "CannonItem";
	
	public const string NAME			= "Kangaroo's Cannon";
	public const Item.ItemType ITEM_TYPE= ItemType.Weapon;
	
	/// <summary>
	/// Buy price at grade C only; above C the price is the scaled sum of part prices, so it grows
	/// with the recipe tree.
	/// </summary>
	public const float BASE_PRICE		= 1145f;
	
	#region Constructors
	public CannonItem()
	{
		//Init with Grade.C (can pass default grade from derived classes)
		Init(Item.Grade.C);
	}
	
	public CannonItem(Item.Grade grade)
	{
		Init(grade);
	}
	
	/// <summary>
	/// Copies bonuses, upgrade count, item type and grade, then Upgrade rebuilds base stats, color
	/// and prices for that grade; the restriction is set to Kangaroo whatever clone holds.
	/// </summary>
	public CannonItem(Equipment clone)
	{
		Name_			= clone.Name_;
		ItemQuantity	= 1;		//Equipment does not stack: Initial value 1
		
		UpgradeDMG		= clone.UpgradeDMG;
		UpgradeApen		= clone.UpgradeApen;
		UpgradeSpeed	= clone.UpgradeSpeed;
		UpgradeCD		= clone.UpgradeCD;
		UpgradeFT		= clone.UpgradeFT;
		UpgradeSE		= clone.UpgradeSE;
		NumberOfUpgrades	= clone.NumberOfUpgrades;
		
		_itemType		= clone.ItemType_;
		_grade			= clone.Grade_;
		
		_restrictToSpirit = Weapon.RestrictToSpirit.Kangaroo;
		
		//Constructive assignment
		Upgrade(_grade);
	}
	#endregion
	
	/// <summary>
	/// The cast throws InvalidCastException when itemToClone is not Equipment.
	/// </summary>
	public override Item Clone(Item itemToClone)
	{
		Item cloned = new CannonItem((Equipment)itemToClone);
		
		return cloned;
	}
	
	public override void Enchant()
	{
		// Incremented first, so the even-count UpgradeApen step at C and B fires on the 2nd, 4th
		// and later enchants; from S up both bonuses rise equally, e.g. two S enchants add 16 to
		// each.
		NumberOfUpgrades++;
		
		if(_grade == Grade.C)
		{
			UpgradeDMG += 1f;
			if((NumberOfUpgrades % 2) == 0)
				UpgradeApen +=1f;
		}
		else if(_grade == Grade.B)
		{
			UpgradeDMG += 2f;
			if((NumberOfUpgrades % 2) == 0)
				UpgradeApen +=1f;
			
		}
		else if(_grade == Grade.A)
		{
			UpgradeDMG += 4f;
			UpgradeApen += 1f;
			
		}
		else if(_grade == Grade.S)
		{
			UpgradeDMG += 8f;
			UpgradeApen += 8f;
			
		}
		else if(_grade == Grade.SS)
		{
			UpgradeDMG += 17f;
			UpgradeApen += 17f;
			
		}
		else if(_grade == Grade.SSS)
		{
			UpgradeDMG += 35f;
			UpgradeApen += 35f;
		}
	}
	
	
	#region Equipment Methods
	/// <summary>
	/// Clears the enchantment bonuses before Upgrade, so a cannon built by grade starts with only
	/// base stats.
	/// </summary>
	private void Init(Item.Grade grade)
	{
		Name_			= NAME;
		ItemQuantity	= 1;	//Equipment does not stack: Initial value 1
		
		UpgradeDMG		= 0f;
		UpgradeApen		= 0f;
		UpgradeSpeed	= 0f;
		UpgradeCD		= 0f;
		UpgradeFT		= 0f;
		UpgradeSE		= 0;
		
		_itemType		= Item.ItemType.Weapon;
		
		_restrictToSpirit = Weapon.RestrictToSpirit.Kangaroo;
		
		//Set all initial values
		Upgrade(grade);
	}

	public override void Upgrade(Item.Grade grade)
	{
		switch(grade)
		{
			case Item.Grade.C:
			{
				_dmg		= 3f;
				
				_aPen		= 3f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_C_COLOR;
			}break;
			
			case Item.Grade.B:
			{
				_dmg		= 6f;
				
				_aPen		= 6f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_B_COLOR;
			}break;
			
			case Item.Grade.A:
			{
				_dmg		= 15f;
				
				_aPen		= 15f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_A_COLOR;
			}break;
			
			case Item.Grade.S:
			{
				_dmg		= 30f;
				
				_aPen		= 30f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_S_COLOR;
			}break;
			
			case Item.Grade.SS:
			{
				_dmg		= 60f;
				
				_aPen		= 60f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_SS_COLOR;
			}break;
			
			case Item.Grade.SSS:
			{
				_dmg		= 90f;
				
				_aPen		= 90f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_SSS_COLOR;
			}break;
		}
		
		// Set before the pricing below, since GetCraftingItems picks its recipe from _grade.
		_grade				= grade;
		
		if(grade == Grade.C)	//C grade has no crafting cost
		{
			_buyPrice		= (int)(BASE_PRICE);
		}
		else //Calculate buy price from item crafting cost
		{
			_buyPrice = 0;
			
			// Pricing an SSS cannon constructs two SS cannons, each of those two S cannons, and so
			// on, 2 + 4 + 8 + 16 + 32 = 62 cannons in all plus their material items.
			foreach(Item item in GetCraftingItems())
				if(item != null)
					_buyPrice += item.BuyPrice;
			
			// For grade B: 1145 + 1145 for two C cannons plus the buy prices of two kangaroo
			// plushies, one ore and one wood item, scaled by BUY_PRICE_MODIFIER and rounded.
			_buyPrice		= Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		// Taken from the rounded buy price, so above C the value is rounded twice.
		_sellPrice		= Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	

	//Return list of crafting items needed to create this item
	public override List<Item> GetCraftingItems()
	{
		// Grade C lists one C cannon; higher grades list two cannons, two kangaroo plushies, one
		// ore and one wood item, all one grade lower.
		List<Item> craftingItems = new List<Item>();
		
		//Check grade of this item, returns items required to create this item
		Item item1 = null;
		Item item2 = null;
		
		Item rare1 = null;
		Item rare2 = null;
		
		Item secret1 = null;
		Item secret2 = null;
		
		switch(_grade)
		{
		case Item.Grade.C:
			{
				item1 = new CannonItem(Item.Grade.C);
				break;
			}
			
		case Item.Grade.B:
			{
				item1 = new CannonItem(Item.Grade.C);
				item2 = new CannonItem(Item.Grade.C);
				
				rare1 = new KangarooPlushieItem(Item.Grade.C);
				rare2 = new OreItem(Item.Grade.C);
				
				secret1 = new KangarooPlushieItem(Item.Grade.C);
				secret2 = new WoodItem(Item.Grade.C);
				
				break;
			}
			
		case Item.Grade.A:
			{
				item1 = new CannonItem(Item.Grade.B);
				item2 = new CannonItem(Item.Grade.B);
				
				rare1 = new KangarooPlushieItem(Item.Grade.B);
				rare2 = new OreItem(Item.Grade.B);
				
				secret1 = new KangarooPlushieItem(Item.Grade.B);
				secret2 = new WoodItem(Item.Grade.B);
				
				break;
			}
			
		case Item.Grade.S:
			{
				item1 = new CannonItem(Item.Grade.A);
				item2 = new CannonItem(Item.Grade.A);
				
				rare1 = new KangarooPlushieItem(Item.Grade.A);
				rare2 = new OreItem(Item.Grade.A);
				
				secret1 = new KangarooPlushieItem(Item.Grade.A);
				secret2 = new WoodItem(Item.Grade.A);
				
				break;
			}
			
		case Item.Grade.SS:
			{
				item1 = new CannonItem(Item.Grade.S);
				item2 = new CannonItem(Item.Grade.S);
				
				rare1 = new KangarooPlushieItem(Item.Grade.S);
				rare2 = new OreItem(Item.Grade.S);
				
				secret1 = new KangarooPlushieItem(Item.Grade.S);
				secret2 = new WoodItem(Item.Grade.S);
				
				break;
			}
			
		case Item.Grade.SSS:
			{
				item1 = new CannonItem(Item.Grade.SS);
				item2 = new CannonItem(Item.Grade.SS);
				
				rare1 = new KangarooPlushieItem(Item.Grade.SS);
				rare2 = new OreItem(Item.Grade.SS);
				
				secret1 = new KangarooPlushieItem(Item.Grade.SS);
				secret2 = new WoodItem(Item.Grade.SS);
				
				break;
			}
		}
		
		// Unset slots are skipped, leaving one part at C and six at every other grade.
		if(item1 != null) craftingItems.Add(item1);
		if(item2 != null) craftingItems.Add(item2);
		if(rare1 != null) craftingItems.Add(rare1);
		if(rare2 != null) craftingItems.Add(rare2);
		if(secret1 != null) craftingItems.Add(secret1);
		if(secret2 != null) craftingItems.Add(secret2);
		
		return craftingItems;
	}

	public override string GetDisplayName()
	{
		// The newline splits the name over two lines, so it differs from NAME, which is one line.
		return "Kangaroo's\nCannon";
	}
	
	public override string GetDescription()
	{
		// "N0" shows the values with group separators and no decimals.
		return "Exclusive to Kangaroo" + "\n\n" +
			   "Damage: " + Damage.ToString("N0") + "\n" +
			   "APen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName()
	{
		return "cannon";
	}
	#endregion
}
