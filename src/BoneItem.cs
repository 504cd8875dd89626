/*
 * Defines the Bones misc item, priced by grade and held one at a time. Construction goes through
 * Init to Upgrade. Upgrade either takes BASE_PRICE for grade C or sums the buy prices of the two
 * one-grade-lower bones that GetCraftingItems builds, each of which prices itself the same way.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoneItem : Item
{
	#region Constants
	public const string FILENAME = "BoneItem";
	public const string NAME = "Bones";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 205f;
	#endregion
	
	#region Constructors
	public BoneItem() 
	{
		Init(Grade.C);
	}
	
	public BoneItem(Grade grade) 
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
		// This grade-C branch is what ends the recursion. A grade-C GetCraftingItems still returns
		// two grade-C bones, so pricing grade C through it would construct bones without end.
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
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		// The sell price always follows the final buy price. At grade C, 205 × 0.35 = 71.75 rounds
		// to 72.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		if(Grade_ != Grade.C)
		{
			ms1 = new BoneItem(Grade_ - 1);
			ms2 = new BoneItem(Grade_ - 1);
		}
		else
		{
			ms1 = new BoneItem(Grade.C);
			ms2 = new BoneItem(Grade.C);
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
	
	public override string GetDescription() { return "Sold for Sakura Coins or\nused for crafting"; }
	
	public override string GetImageName() { return "bones"; }
	#endregion
}
