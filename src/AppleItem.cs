/*
 * Defines a misc item whose prices follow its grade. Each constructor runs Init, which sets the
 * name, quantity and type and then calls Upgrade. Upgrade prices grade C from BASE_PRICE. Any
 * higher grade is priced from the apples GetCraftingItems returns, which are one grade lower, so
 * pricing recurses down to grade C.
 */
using UnityEngine;
using System.Collections.Generic;

public class AppleItem : Item
{
	#region Constants
	public const string FILENAME = "AppleItem";
	public const string NAME = "Apple";
	public const ItemType ITEM_TYPE = ItemType.Misc;
	public const float BASE_PRICE = 185f;
	#endregion
	
	#region Constructors
	public AppleItem() 
	{
		Init(Grade.C);
	}
	
	public AppleItem(Grade grade) 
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
	/// <summary>
	/// _grade is set before the price loop because GetCraftingItems reads Grade_ to pick the recipe
	/// grade. At grade C the buy price is 185 and the sell price is 185 × 0.35 = 64.75, rounded to
	/// 65.
	/// </summary>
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
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	public override List<Item> GetCraftingItems() 
	{
		List<Item> upgrades = new List<Item>();
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		// Grade_ - 1 steps down one enum value, so a grade-A apple needs two grade-B apples.
		if(Grade_ != Grade.C)
		{
			ms1 = new AppleItem(Grade_ - 1);
			ms2 = new AppleItem(Grade_ - 1);
		}
		else
		{
			ms1 = new AppleItem(Grade.C);
			ms2 = new AppleItem(Grade.C);
		}
		
		if(ms1!=null) upgrades.Add(ms1);
		if(ms2!=null) upgrades.Add(ms2);
		if(ms3!=null) upgrades.Add(ms3);
		if(ms4!=null) upgrades.Add(ms4);
		if(ms5!=null) upgrades.Add(ms5);
		if(ms6!=null) upgrades.Add(ms6);
		
		return upgrades;
	}
	
	public override string GetDisplayName() { return NAME; }
	
	public override string GetDescription() { return "Fell off a tree"; }
	
	public override string GetImageName() { return "apple"; }
	#endregion
}
