/*
 * Defines the Gold Coin misc item, one per stack, whose buy and sell prices are set by grade at
 * construction. Init fills in the fixed fields and calls Upgrade. Grade C takes BASE_PRICE, and
 * each higher grade is the marked-up total of two gold coins one grade lower.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoldCoinItem : Item
{
	#region Constants
	public const string FILENAME = "GoldCoinItem";
	public const string NAME = "Gold Coin";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 550f;
	#endregion
	
	#region Constructors
	public GoldCoinItem() 
	{
		Init(Grade.C);
	}
	
	public GoldCoinItem(Grade grade) 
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
			// Grade B example: 550 + 550 = 1100, and 1100 × 1.25 = 1375.
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		// That grade-B coin sells for 1375 × 0.35 = 481.25, rounded to 481.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// Builds new coins on every call. At grade C it still returns two grade-C coins, which Upgrade
	/// never asks for.
	/// </summary>
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		if(Grade_ != Grade.C)
		{
			ms1 = new GoldCoinItem(Grade_ - 1);
			ms2 = new GoldCoinItem(Grade_ - 1);
		}
		else
		{
			ms1 = new GoldCoinItem(Grade.C);
			ms2 = new GoldCoinItem(Grade.C);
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
	
	public override string GetImageName() { return "gold_coin"; }
	#endregion
}
