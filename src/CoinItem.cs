/*
 * Defines the Copper Coin misc item, limited to one per stack and priced by grade. Init fixes its
 * name, quantity and type and calls Upgrade. Upgrade builds the grade's recipe through
 * GetCraftingItems, two coins one grade lower, and sums their prices.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinItem : Item
{
	#region Constants
	public const string FILENAME = "CoinItem";
	public const string NAME = "Copper Coin";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 240f;
	#endregion
	
	#region Constructors
	public CoinItem() 
	{
		Init(Grade.C);
	}
	
	public CoinItem(Grade grade) 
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
			// Worked case: a grade-B coin sums two grade-C coins, 240 + 240 = 480, and 480 × 1.25
			// = 600. Grade A then gives 1200 × 1.25 = 1500.
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		// A grade-B coin sells for 600 × 0.35 = 210.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		if(Grade_ != Grade.C)
		{
			ms1 = new CoinItem(Grade_ - 1);
			ms2 = new CoinItem(Grade_ - 1);
		}
		else
		{
			ms1 = new CoinItem(Grade.C);
			ms2 = new CoinItem(Grade.C);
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
	
	/// <summary>
	/// Splits the name over two lines with a newline, while NAME stays on one.
	/// </summary>
	public override string GetDisplayName() { return "Copper\nCoin"; }
	
	public override string GetDescription() { return "Sold for Sakura Coins"; }
	
	public override string GetImageName() { return "copper_coin"; }
	#endregion
}
