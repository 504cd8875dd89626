/*
 * Defines the Cat Fur misc item, one per stack, whose buy and sell prices are derived from its
 * grade when it is constructed. Init sets the fixed fields and hands off to Upgrade, which reaches
 * down through GetCraftingItems to grade C for the base price.
 */
using UnityEngine;
using System.Collections.Generic;

public class CatFurItem : Item
{
	#region Constants
	public const string FILENAME = "CatFurItem";
	public const string NAME = "Cat Fur";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 165f;
	#endregion
	
	#region Constructors
	public CatFurItem() 
	{
		Init(Grade.C);
	}
	
	public CatFurItem(Grade grade) 
	{ 
		Init(grade); 
	}
	#endregion
	
	#region Private Methods
	private void Init(Grade grade) 
	{
		Name_ = NAME;
		ItemQuantity = 1;
		_itemType = ItemType.Misc;
		
		Upgrade(grade);
	}
	#endregion
	
	#region Abstract Methods
	public override void Upgrade(Grade grade) 
	{
		SetGradeColor(grade);
		_grade = grade;
		if(grade == Grade.C)
		{
			_buyPrice = (int)BASE_PRICE;
		}
		else
		{
			_buyPrice = 0;
			foreach(var item in GetCraftingItems())
			{
				if(item != null)
				{
					_buyPrice += item.BuyPrice;
				}
			}
			// The summed recipe price gets a 25% markup. For a grade-B fur, the two grade-C furs
			// give 165 + 165 = 330 before the markup.
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		// Grade C sells for 165 × 0.35 = 57.75, rounded to 58.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		if(Grade_ != Grade.C)
		{
			ms1 = new CatFurItem(Grade_ - 1);
			ms2 = new CatFurItem(Grade_ - 1);
		}
		else
		{
			ms1 = new CatFurItem(Grade.C);
			ms2 = new CatFurItem(Grade.C);
		}
		
		if(ms1!=null) upgrades.Add(ms1);
		if(ms2!=null) upgrades.Add(ms2);
		if(ms3!=null) upgrades.Add(ms3);
		if(ms4!=null) upgrades.Add(ms4);
		if(ms5!=null) upgrades.Add(ms5);
		if(ms6!=null) upgrades.Add(ms6);
		
		return upgrades;
	}
	
	/// <summary>
	/// Caps ItemQuantity at 1, and Init's assignment of 1 runs through this clamp.
	/// </summary>
	public override int GetMaxQuantity() 
	{
		return 1;
	}
	
	public override string GetDisplayName() { return NAME; }
	
	public override string GetDescription() { return "Sold for Sakura Coins or\nused for crafting"; }
	
	public override string GetImageName() { return "cat_fur"; }
	#endregion
}
