/*
 * Builds a sword weapon item tied to the Cecilia spirit, with base stats, grade color and prices
 * set by Upgrade for one of six grades, C through SSS. Init zeroes the enchantment bonuses and
 * then calls Upgrade. The copy constructor keeps the source's bonuses and count, then calls
 * Upgrade so base values match the grade. Upgrade prices grade C from BASE_PRICE and higher grades
 * from the buy prices of parts that GetCraftingItems freshly constructs, so each sword built above
 * C builds a tree of lower swords and plushies. Enchant touches only the Upgrade* bonuses.
 */
using UnityEngine;
using System.Collections.Generic;

public class CeciliaSwordItem : Weapon
{
	public const string FILENAME		= "CeciliaSwordItem";
	
	public const string NAME			= "Cecilia's Sword";
	public const Item.ItemType ITEM_TYPE= ItemType.Weapon;
	
	/// <summary>
	/// Price of a C sword; each higher grade is priced from its parts, so this value feeds every
	/// grade through the recursion.
	/// </summary>
	public const float BASE_PRICE		= 2105f;
	
	#region Constructors
	public CeciliaSwordItem()
	{
		//Init with Grade.C (can pass default grade from derived classes)
		Init(Item.Grade.C);
	}
	
	public CeciliaSwordItem(Item.Grade grade)
	{
		Init(grade);
	}
	
	/// <summary>
	/// Copies bonuses, upgrade count, item type and grade, then Upgrade recomputes base stats,
	/// color and prices; the restriction is set to Cecilia whatever clone holds.
	/// </summary>
	public CeciliaSwordItem(Equipment clone)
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
		
		_restrictToSpirit = Weapon.RestrictToSpirit.Cecilia;
		
		//Constructive assignment
		Upgrade(_grade);
	}
	#endregion
	
	/// <summary>
	/// The cast throws InvalidCastException when itemToClone is not Equipment.
	/// </summary>
	public override Item Clone(Item itemToClone)
	{
		Item cloned = new CeciliaSwordItem((Equipment)itemToClone);
		
		return cloned;
	}
	
	public override void Enchant()
	{
		// Incremented before the parity test, so at C and B UpgradeApen rises on even enchants
		// only; the UpgradeDMG step doubles per grade from 1 at C to 32 at SSS, so two SSS
		// enchants add 64 damage and 48 Apen.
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
			UpgradeApen += 6f;
			
		}
		else if(_grade == Grade.SS)
		{
			UpgradeDMG += 16f;
			UpgradeApen += 12f;
			
		}
		else if(_grade == Grade.SSS)
		{
			UpgradeDMG += 32f;
			UpgradeApen += 24f;
		}
	}
	
	
	#region Equipment Methods
	/// <summary>
	/// Zeroes every enchantment bonus, so a sword built by grade has only that grade's base stats.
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
		
		_restrictToSpirit = Weapon.RestrictToSpirit.Cecilia;
		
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
				_dmg		= 12f;
				
				_aPen		= 12f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_A_COLOR;
			}break;
			
			case Item.Grade.S:
			{
				_dmg		= 18f;
				
				_aPen		= 18f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_S_COLOR;
			}break;
			
			case Item.Grade.SS:
			{
				_dmg		= 25f;
				
				_aPen		= 25f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_SS_COLOR;
			}break;
			
			case Item.Grade.SSS:
			{
				_dmg		= 35f;
				
				_aPen		= 35f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_SSS_COLOR;
			}break;
		}
		
		// Must precede the pricing, because GetCraftingItems chooses its recipe from _grade.
		_grade				= grade;
		
		if(grade == Grade.C)	//C grade has no crafting cost
		{
			_buyPrice		= (int)(BASE_PRICE);
		}
		else //Calculate buy price from item crafting cost
		{
			_buyPrice = 0;
			
			// Every part is newly constructed, and each lower sword runs its own Upgrade, so the
			// recursion walks down one grade at a time until grade C stops it with BASE_PRICE.
			foreach(Item item in GetCraftingItems())
				if(item != null)
					_buyPrice += item.BuyPrice;
			
			// For grade B: 2105 + 2105 for two C swords plus the buy prices of four C Cecilia
			// plushies, scaled by BUY_PRICE_MODIFIER and rounded to the nearest int.
			_buyPrice		= Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		// Computed from the rounded buy price, so grades above C are rounded twice.
		_sellPrice		= Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	

	//Return list of crafting items needed to create this item
	public override List<Item> GetCraftingItems()
	{
		// Grade C lists one C sword; higher grades list two swords and four Cecilia plushies, all
		// one grade lower, as all four material slots hold the same item type.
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
				item1 = new CeciliaSwordItem(Item.Grade.C);
				break;
			}
			
		case Item.Grade.B:
			{
				item1 = new CeciliaSwordItem(Item.Grade.C);
				item2 = new CeciliaSwordItem(Item.Grade.C);
				
				rare1 = new CeciliaPlushieItem(Item.Grade.C);
				rare2 = new CeciliaPlushieItem(Item.Grade.C);
				
				secret1 = new CeciliaPlushieItem(Item.Grade.C);
				secret2 = new CeciliaPlushieItem(Item.Grade.C);
				
				break;
			}
			
		case Item.Grade.A:
			{
				item1 = new CeciliaSwordItem(Item.Grade.B);
				item2 = new CeciliaSwordItem(Item.Grade.B);
				
				rare1 = new CeciliaPlushieItem(Item.Grade.B);
				rare2 = new CeciliaPlushieItem(Item.Grade.B);
				
				secret1 = new CeciliaPlushieItem(Item.Grade.B);
				secret2 = new CeciliaPlushieItem(Item.Grade.B);
				
				break;
			}
			
		case Item.Grade.S:
			{
				item1 = new CeciliaSwordItem(Item.Grade.A);
				item2 = new CeciliaSwordItem(Item.Grade.A);
				
				rare1 = new CeciliaPlushieItem(Item.Grade.A);
				rare2 = new CeciliaPlushieItem(Item.Grade.A);
				
				secret1 = new CeciliaPlushieItem(Item.Grade.A);
				secret2 = new CeciliaPlushieItem(Item.Grade.A);
				
				break;
			}
			
		case Item.Grade.SS:
			{
				item1 = new CeciliaSwordItem(Item.Grade.S);
				item2 = new CeciliaSwordItem(Item.Grade.S);
				
				rare1 = new CeciliaPlushieItem(Item.Grade.S);
				rare2 = new CeciliaPlushieItem(Item.Grade.S);
				
				secret1 = new CeciliaPlushieItem(Item.Grade.S);
				secret2 = new CeciliaPlushieItem(Item.Grade.S);
				
				break;
			}
			
		case Item.Grade.SSS:
			{
				item1 = new CeciliaSwordItem(Item.Grade.SS);
				item2 = new CeciliaSwordItem(Item.Grade.SS);
				
				rare1 = new CeciliaPlushieItem(Item.Grade.SS);
				rare2 = new CeciliaPlushieItem(Item.Grade.SS);
				
				secret1 = new CeciliaPlushieItem(Item.Grade.SS);
				secret2 = new CeciliaPlushieItem(Item.Grade.SS);
				
				break;
			}
		}
		
		// Null slots are skipped, giving one part at C and six at other grades.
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
		// The newline breaks the name over two lines, unlike NAME.
		return "Cecilia's\nSword";
	}
	
	public override string GetDescription()
	{
		// "N0" prints whole numbers with group separators in the current culture.
		return "Exclusive to Cecilia" + "\n\n" +
			   "Damage: " + Damage.ToString("N0") + "\n" +
			   "APen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName()
	{
		return "cecilia_sword";
	}
	#endregion
}
