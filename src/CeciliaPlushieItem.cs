/*
 * Defines the Cecilia's Plushie misc item with a grade-driven price. The constructors call Init,
 * which sets the name, a quantity of one and the Misc type before Upgrade computes prices. Higher
 * grades sum the buy prices of two plushies one grade lower, so one construction builds a whole
 * tree of lower-grade plushies.
 */
using UnityEngine;
using System.Collections.Generic;

public class CeciliaPlushieItem : Item
{
	#region Constants
	public const string FILENAME = "CeciliaPlushieItem";
	public const string NAME = "Cecilia's Plushie";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 650f;
	#endregion
	
	#region Constructors
	public CeciliaPlushieItem() 
	{
		Init(Grade.C);
	}
	
	public CeciliaPlushieItem(Grade grade) 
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
			// Example at grade B: two grade-C plushies at 650 each give 1300, and 1300 × 1.25 =
			// 1625. The sell price is then 1625 × 0.35 = 568.75, rounded to 569.
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		if(Grade_ != Grade.C)
		{
			ms1 = new CeciliaPlushieItem(Grade_ - 1);
			ms2 = new CeciliaPlushieItem(Grade_ - 1);
		}
		else
		{
			ms1 = new CeciliaPlushieItem(Grade.C);
			ms2 = new CeciliaPlushieItem(Grade.C);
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
	/// Returns a two-line variant of NAME, split by a newline.
	/// </summary>
	public override string GetDisplayName() { return "Cecilia's\nPlushie"; }
	
	public override string GetDescription() { return "Sold for Sakura Coins or\nused for crafting"; }
	
	public override string GetImageName() { return "cecilia_plushie"; }
	#endregion
}
