/*
 * Abstract base for items that holds name, grade, type, quantity and prices, clamps quantity and
 * prices, and maps grades to display colors. Subclasses supply Upgrade, which sets _grade,
 * _gradeColor and both prices, plus text and image names, and they may override GetCraftingItems
 * and GetMaxQuantity. Prices chain through GetCraftingItems, since a higher-grade item's buy price
 * is the marked-up sum of its recipe items' buy prices.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// XmlInclude names each concrete type so XmlSerializer can read and write it through Item-typed
/// references.
/// </summary>
[XmlInclude(typeof(Unlockable))]
[XmlInclude(typeof(Equipment))]
[XmlInclude(typeof(Upgrade))]
[XmlInclude(typeof(BoneItem))]
[XmlInclude(typeof(CoinItem))]
[XmlInclude(typeof(GoldCoinItem))]
[XmlInclude(typeof(JarItem))]
[XmlInclude(typeof(OrangeItem))]
[XmlInclude(typeof(RedCoinItem))]
[XmlInclude(typeof(RopeItem))]
[XmlInclude(typeof(CatFurItem))]
[XmlInclude(typeof(FeatherItem))]
[XmlInclude(typeof(IciclesItem))]
[XmlInclude(typeof(KingPlushieItem))]
[XmlInclude(typeof(GrimReaperPlushie))]
[XmlInclude(typeof(MetalScrapItem))]
[XmlInclude(typeof(ScrewItem))]
[XmlInclude(typeof(WoodItem))]
[XmlInclude(typeof(PileOfLeafItem))]
[XmlInclude(typeof(SlicedOrangeItem))]
[XmlInclude(typeof(CeciliaPlushieItem))]
[XmlInclude(typeof(KangarooPlushieItem))]
[XmlInclude(typeof(AppleItem))]
[XmlInclude(typeof(AppleItem))]
[XmlInclude(typeof(RiceBowlItem))]
[XmlInclude(typeof(SalmonItem))]
[XmlInclude(typeof(SlicedAppleItem))]
public abstract class Item
{
	#region Constants
	/// <summary>
	/// Higher-grade buy prices are the recipe's summed buy prices × 1.25.
	/// </summary>
	protected const float BUY_PRICE_MODIFIER = 1.25f;
	protected const float SELL_PRICE_MODIFIER = .35f;
	#endregion
	
	#region Fields
	public string Name_;
	[XmlIgnore]
	protected int _buyPrice;
	protected int _sellPrice; // Final Sell Prices are 35% of Final Buy Price
	protected Color _gradeColor;
	
	protected int _quantity;
	protected ItemType _itemType;
	protected Grade _grade;
	#endregion
	
	#region Enums
	/// <summary>
	/// Values run from C = 0 up to SSS = 5, so subtracting 1 steps down one grade.
	/// </summary>
	public enum Grade { C, B, A, S, SS, SSS }
	public enum ItemType { Weapon, Acc, Misc, BuyBack, Enchantments, Story, Unlockables }
	#endregion
	
	#region Properties
	public int BuyPrice {
		get { return _buyPrice; }
		set { _buyPrice = value;
			if(_buyPrice < 0)
				_buyPrice = 0;
		}
	}
	
	/// <summary>
	/// Applies the same rule as the subclasses' Upgrade, but it branches on theItem's own Grade_
	/// and stores nothing. An item with no GetCraftingItems override sums an empty list and gets 0
	/// above grade C.
	/// </summary>
	public static int GetFullBuyPrice(Grade grade, float basePrice, Item theItem) 
	{
		int fullBuyPrice = 0;
		if(theItem.Grade_ == Grade.C)
		{
			fullBuyPrice = (int)basePrice;
		}
		else
		{
			fullBuyPrice = 0;
			foreach(Item itm in theItem.GetCraftingItems())
			{
				if(itm != null)
				{
					fullBuyPrice += itm.BuyPrice;
				}
			}
			fullBuyPrice = Mathf.RoundToInt(fullBuyPrice * BUY_PRICE_MODIFIER);
		}
		
		return fullBuyPrice;
	}
	
	[XmlIgnore]
	public int SellPrice {
		get { return _sellPrice; }
		set { _sellPrice = value;
			if(_sellPrice < 0)
				_sellPrice = 0;
		}
	}
	
	[XmlIgnore]
	public Color GradeColor {
		get { return _gradeColor; }
		set { _gradeColor = value; }
	}

	/// <summary>
	/// Clamps into the range 0 to GetMaxQuantity(). With the default maximum, setting 5 stores 1
	/// and setting -2 stores 0.
	/// </summary>
	public int ItemQuantity {
		get { return _quantity; }
		set { 
			_quantity = value;
			if(_quantity > GetMaxQuantity())
				_quantity = GetMaxQuantity();
			else if(_quantity < 0)
				_quantity = 0;
		}
	}

	[XmlIgnore]
	public ItemType ItemType_ {
		get { return _itemType; }
		set { _itemType = value; }
	}
	
	public Grade Grade_ {
		get { return _grade; }
		set { _grade = value; }
	}
	#endregion
	
	#region Abstract Methods
	public abstract void Upgrade(Grade grade);

	public abstract string GetDisplayName();

	public abstract string GetDescription();

	public abstract string GetImageName();
	#endregion
	
	#region Constructors
	protected Item() { }
	#endregion
	
	#region Public Methods
	/// <summary>
	/// Returns the overflow that did not fit. With a max of 1 and a quantity of 1, adding 3 gives a
	/// total of 4, returns 3 and leaves the quantity at 1. It writes _quantity directly, so the
	/// setter's lower clamp does not apply.
	/// </summary>
	public int AddToCapacity(int amount) {
		int total = _quantity + amount, left = 0;
		
		if(total > GetMaxQuantity()) {
			left = total - GetMaxQuantity();
			}
		
		_quantity = total - left;
		
		return left;
	}
	
	protected void SetGradeColor(Grade grade) {
		// A value outside the six grades leaves _gradeColor unchanged.
		switch(grade) {
		case Grade.C:
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B:
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
	}
	
	public bool IsCapacityMaxed() {
		return ItemQuantity == GetMaxQuantity();
	}
	
	public virtual List<Item> GetCraftingItems() {
		return new List<Item>();
	}
	
	public virtual int GetMaxQuantity() {
		return 1;
	}
	#endregion
}
