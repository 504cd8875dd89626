/*
 * Defines the Feather misc item, one per stack, with prices fixed by grade at construction. Init
 * sets the fixed fields and then calls Upgrade. For grades above C, Upgrade prices the item from
 * two feathers one grade lower taken from GetCraftingItems and marks up the sum.
 */
using UnityEngine;
using System.Collections.Generic;

public class FeatherItem : Item
{
	#region Constants
	public const string FILENAME = "FeatherItem";
	public const string NAME = "Feather";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 225f;
	#endregion
	
	#region Constructors
	public FeatherItem() 
	{
		Init(Grade.C);
	}
	
	public FeatherItem(Grade grade) 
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
			// Each recipe feather prices itself in its own constructor, so a grade-S feather
			// builds 2 + 4 + 8 = 14 feathers before its own sum is ready.
			foreach(var item in GetCraftingItems())
			{
				if(item != null)
				{
					_buyPrice += item.BuyPrice;
				}
			}
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		// Grade C: buy 225, sell 225 × 0.35 = 78.75, rounded to 79.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		if(Grade_ != Grade.C)
		{
			// Grade_ - 1 relies on the Grade enum counting up from C, so grade B yields grade C
			// here.
			ms1 = new FeatherItem(Grade_ - 1);
			ms2 = new FeatherItem(Grade_ - 1);
		}
		else
		{
			ms1 = new FeatherItem(Grade.C);
			ms2 = new FeatherItem(Grade.C);
		}
		
		if(ms1!=null) upgrades.Add(ms1);
		if(ms2!=null) upgrades.Add(ms2);
		if(ms3!=null) upgrades.Add(ms3);
		if(ms4!=null) upgrades.Add(ms4);
		if(ms5!=null) upgrades.Add(ms5);
		if(ms6!=null) upgrades.Add(ms6);
		
		return upgrades;
	}
	
	public override int GetMaxQuantity() 
	{
		return 1;
	}
	
	public override string GetDisplayName() { return NAME; }
	
	public override string GetDescription() { return "Sold for Sakura Coins"; }
	
	public override string GetImageName() { return "feather"; }
	#endregion
}
