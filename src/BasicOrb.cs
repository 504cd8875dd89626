/*
 * Builds an orb weapon item tied to the Magicat spirit, with base stats, grade color and prices
 * set by Upgrade for one of six grades, C through SSS. The grade constructors go through Init,
 * which clears the enchantment bonuses before calling Upgrade. The copy constructor keeps the
 * source's bonuses and then calls Upgrade. Upgrade prices grade C from BASE_PRICE and every higher
 * grade from the buy prices of the parts GetCraftingItems constructs, so building one orb also
 * builds its whole tree of lower-grade parts. Enchant changes only the Upgrade* bonuses, never
 * base stats or prices.
 */
using UnityEngine;
using System.Collections.Generic;

public class BasicOrb : Weapon
{
	public const string FILENAME		= "BasicOrb";
	
	public const string NAME			= "Orb";
	public const Item.ItemType ITEM_TYPE= ItemType.Weapon;
	
	/// <summary>
	/// Used as the buy price only at grade C; every higher grade is priced from its crafting parts
	/// instead.
	/// </summary>
	public const float BASE_PRICE		= 115f;
	
	#region Constructors
	public BasicOrb()
	{
		//Init with Grade.C (can pass default grade from derived classes)
		Init(Item.Grade.C);
	}
	
	public BasicOrb(Item.Grade grade)
	{
		Init(grade);
	}
	
	/// <summary>
	/// Carries over the enchantment bonuses, upgrade count, item type and grade, then lets Upgrade
	/// recompute base stats, color and prices for that grade instead of copying them; the spirit
	/// restriction is set to Magicat whatever clone holds.
	/// </summary>
	public BasicOrb(Equipment clone)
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
		
		_restrictToSpirit = Weapon.RestrictToSpirit.Magicat;
		
		//Constructive assignment
		Upgrade(_grade);
	}
	#endregion
	
	/// <summary>
	/// The cast throws InvalidCastException when itemToClone is not Equipment.
	/// </summary>
	public override Item Clone(Item itemToClone)
	{
		Item cloned = new BasicOrb((Equipment)itemToClone);
		
		return cloned;
	}
	
	public override void Enchant()
	{
		// The count rises before the parity test, so at grades C and B UpgradeApen grows only on
		// even enchants; three C enchants give UpgradeDMG +3 and UpgradeApen +1.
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
			UpgradeDMG += 3f;
			UpgradeApen += 1f;
			
		}
		else if(_grade == Grade.S)
		{
			UpgradeDMG += 4f;
			UpgradeApen += 2f;
			
		}
		else if(_grade == Grade.SS)
		{
			UpgradeDMG += 5f;
			UpgradeApen += 2f;
			
		}
		else if(_grade == Grade.SSS)
		{
			UpgradeDMG += 10f;
			UpgradeApen += 5f;
		}
	}
	
	
	#region Equipment Methods
	/// <summary>
	/// Zeroes every enchantment bonus, so an orb built by grade carries only that grade's base
	/// stats.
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
		
		_restrictToSpirit = Weapon.RestrictToSpirit.Magicat;
		
		//Set all initial values
		Upgrade(grade);
	}

	public override void Upgrade(Item.Grade grade)
	{
		switch(grade)
		{
			case Item.Grade.C:
			{
				_dmg		= 1f;
				
				_aPen		= 1f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_C_COLOR;
			}break;
			
			case Item.Grade.B:
			{
				_dmg		= 3f;
				
				_aPen		= 3f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_B_COLOR;
			}break;
			
			case Item.Grade.A:
			{
				_dmg		= 5f;
				
				_aPen		= 5f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_A_COLOR;
			}break;
			
			case Item.Grade.S:
			{
				_dmg		= 7f;
				
				_aPen		= 7f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_S_COLOR;
			}break;
			
			case Item.Grade.SS:
			{
				_dmg		= 10f;
				
				_aPen		= 10f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_SS_COLOR;
			}break;
			
			case Item.Grade.SSS:
			{
				_dmg		= 20f;
				
				_aPen		= 20f;
				_speed		= 0f;
				_cd			= 0f;
				_ft			= 0f;
				_se			= 0;
				
				_gradeColor = WSStatic.GRADE_SSS_COLOR;
			}break;
		}
		
		// Must be set before pricing, because GetCraftingItems reads _grade and would otherwise
		// return the recipe of the previous grade.
		_grade				= grade;
		
		if(grade == Grade.C)	//C grade has no crafting cost
		{
			_buyPrice		= (int)(BASE_PRICE);
		}
		else //Calculate buy price from item crafting cost
		{
			_buyPrice = 0;
			
			// Each part is newly constructed, so pricing an A orb builds two B orbs whose own
			// Upgrade builds C orbs; the recursion ends at grade C, which uses BASE_PRICE.
			foreach(Item item in GetCraftingItems())
				if(item != null)
					_buyPrice += item.BuyPrice;
			
			// For grade B this is 115 + 115 for the two C orbs plus the buy prices of two ore and
			// two cat fur items, scaled by BUY_PRICE_MODIFIER and rounded to the nearest int.
			_buyPrice		= Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		// Derived from the already rounded buy price, so grades above C are rounded twice.
		_sellPrice		= Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	

	//Return list of crafting items needed to create this item
	public override List<Item> GetCraftingItems()
	{
		// Grade C lists one C orb; each higher grade lists two orbs, two ore and two cat fur
		// items, all of the grade just below.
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
				item1 = new BasicOrb(Item.Grade.C);
				break;
			}
			
		case Item.Grade.B:
			{
				item1 = new BasicOrb(Item.Grade.C);
				item2 = new BasicOrb(Item.Grade.C);
				
				rare1 = new OreItem(Item.Grade.C);
				rare2 = new CatFurItem(Item.Grade.C);
				
				secret1 = new OreItem(Item.Grade.C);
				secret2 = new CatFurItem(Item.Grade.C);
				
				break;
			}
			
		case Item.Grade.A:
			{
				item1 = new BasicOrb(Item.Grade.B);
				item2 = new BasicOrb(Item.Grade.B);
				
				rare1 = new OreItem(Item.Grade.B);
				rare2 = new CatFurItem(Item.Grade.B);
				
				secret1 = new OreItem(Item.Grade.B);
				secret2 = new CatFurItem(Item.Grade.B);
				
				break;
			}
			
		case Item.Grade.S:
			{
				item1 = new BasicOrb(Item.Grade.A);
				item2 = new BasicOrb(Item.Grade.A);
				
				rare1 = new OreItem(Item.Grade.A);
				rare2 = new CatFurItem(Item.Grade.A);
				
				secret1 = new OreItem(Item.Grade.A);
				secret2 = new CatFurItem(Item.Grade.A);
				
				break;
			}
			
		case Item.Grade.SS:
			{
				item1 = new BasicOrb(Item.Grade.S);
				item2 = new BasicOrb(Item.Grade.S);
				
				rare1 = new OreItem(Item.Grade.S);
				rare2 = new CatFurItem(Item.Grade.S);
				
				secret1 = new OreItem(Item.Grade.S);
				secret2 = new CatFurItem(Item.Grade.S);
				
				break;
			}
			
		case Item.Grade.SSS:
			{
				item1 = new BasicOrb(Item.Grade.SS);
				item2 = new BasicOrb(Item.Grade.SS);
				
				rare1 = new OreItem(Item.Grade.SS);
				rare2 = new CatFurItem(Item.Grade.SS);
				
				secret1 = new OreItem(Item.Grade.SS);
				secret2 = new CatFurItem(Item.Grade.SS);
				
				break;
			}
		}
		
		// Null slots are skipped, so the list holds one part at C and six at the other grades.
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
		return NAME;
	}
	
	public override string GetDescription()
	{
		// "N0" prints the values with group separators and no decimals in the current culture.
		return "Exclusive to Magicat" + "\n\n" +
			   "Damage: " + Damage.ToString("N0") + "\n" +
			   "APen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName()
	{
		return "orb";
	}
	#endregion
}
