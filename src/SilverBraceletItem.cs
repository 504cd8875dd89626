/*
 * Defines the Silver Bracelet accessory, which gives armour penetration and a negative Speed value
 * that grow with grade from C to SSS. Every constructor ends in Upgrade, which writes the grade's
 * base stats and colour and then prices the item. Grade C costs BASE_PRICE, while higher grades
 * are priced from freshly built lower-grade ingredients returned by GetCraftingItems. Each of
 * those ingredients prices itself the same way, so the recursion stops only at grade C. Enchanting
 * adds grade-scaled increments kept apart from the base values.
 */
using UnityEngine;
using System.Collections.Generic;

public class SilverBraceletItem : Accessory {

	public const string FILENAME = "SilverBraceletItem";
	public const string NAME = "Silver Bracelet";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	public const float BASE_PRICE = 200f;

	public SilverBraceletItem()
	{
		this.Init (Item.Grade.C);
	}
	
	public SilverBraceletItem(Item.Grade grade)
	{
		this.Init (grade);
	}
	
	/// <summary>
	/// Carries over the enchant increments, upgrade count, type and grade, then recomputes the base
	/// stats, colour and prices through Upgrade instead of copying them.
	/// </summary>
	public SilverBraceletItem(Equipment clone)
	{
		this.Name_ = clone.Name_;
		this.ItemQuantity = 1;
		this.UpgradeDMG = clone.UpgradeDMG;
		this.UpgradeApen = clone.UpgradeApen;
		this.UpgradeSpeed = clone.UpgradeSpeed;
		this.UpgradeCD = clone.UpgradeCD;
		this.UpgradeFT = clone.UpgradeFT;
		this.UpgradeSE = clone.UpgradeSE;
		this.NumberOfUpgrades = clone.NumberOfUpgrades;
		this._itemType = clone.ItemType_;
		this._grade = clone.Grade_;
		this.Upgrade (this._grade);
	}
	
	public override Item Clone(Item itemToClone)
	{
		// Throws InvalidCastException if itemToClone is not an Equipment.
		Item newItem = new SilverBraceletItem((Equipment)itemToClone);
		return newItem;
	}
	
	/// <summary>
	/// Each call raises the count and adds to UpgradeApen and subtracts from UpgradeSpeed; three
	/// enchants at grade C give UpgradeApen 3 and UpgradeSpeed -0.03. An unlisted grade changes
	/// only the count.
	/// </summary>
	public override void Enchant()
	{
		this.NumberOfUpgrades = this.NumberOfUpgrades + 1;
		if (this.Grade_ == Item.Grade.C)
		{
			this.UpgradeApen = this.UpgradeApen + 1f;
			this.UpgradeSpeed = this.UpgradeSpeed - 0.01f;
		}
		else if (this.Grade_ == Item.Grade.B)
		{
			this.UpgradeApen = this.UpgradeApen + 1f;
			this.UpgradeSpeed = this.UpgradeSpeed - 0.011f;
		}
		else if (this.Grade_ == Item.Grade.A)
		{
			this.UpgradeApen = this.UpgradeApen + 1f;
			this.UpgradeSpeed = this.UpgradeSpeed - 0.012f;
		}
		else if (this.Grade_ == Item.Grade.S)
		{
			this.UpgradeApen = this.UpgradeApen + 2f;
			this.UpgradeSpeed = this.UpgradeSpeed - 0.013f;
		}
		else if (this.Grade_ == Item.Grade.SS)
		{
			this.UpgradeApen = this.UpgradeApen + 2f;
			this.UpgradeSpeed = this.UpgradeSpeed - 0.014f;
		}
		else if (this.Grade_ == Item.Grade.SSS)
		{
			this.UpgradeApen = this.UpgradeApen + 5f;
			this.UpgradeSpeed -= 0.015f;
		}
	}
	
	/// <summary>
	/// Zeroes all enchant increments so a newly built bracelet starts from pure grade stats.
	/// </summary>
	private void Init(Item.Grade grade)
	{
		this.Name_ = NAME;
		this.ItemQuantity = 1;
		this.UpgradeDMG = 0f;
		this.UpgradeApen = 0f;
		this.UpgradeSpeed = 0f;
		this.UpgradeCD = 0f;
		this.UpgradeFT = 0f;
		this.UpgradeSE = 0;
		this._itemType = ItemType.Acc;
		this.Upgrade (grade);
	}
	
	/// <summary>
	/// A grade outside C to SSS matches no case, so the earlier stats and colour stay in place
	/// while the grade and price still change.
	/// </summary>
	public override void Upgrade(Item.Grade grade)
	{
		switch(grade)
		{
		case Grade.C:
			this._dmg = 0f;
			this._aPen = 1f;
			this._speed = -0.1f;
			this._cd = 0f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
			
		case Grade.B:
			this._dmg = 0f;
			this._aPen = 3f;
			this._speed = -0.15f;
			this._cd = 0f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
			
		case Grade.A:
			this._dmg = 0f;
			this._aPen = 5f;
			this._speed = -0.2f;
			this._cd = 0f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
			
		case Grade.S:
			this._dmg = 0f;
			this._aPen = 7f;
			this._speed = -0.25f;
			this._cd = 0f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 0f;
			this._aPen = 10f;
			this._speed = -0.3f;
			this._cd = 0f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 0f;
			this._aPen = 20f;
			this._speed = -0.35f;
			this._cd = 0f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
			
		}
		// Must precede the GetCraftingItems call, which reads _grade to choose the recipe.
		this._grade = grade;
		
		if (grade == Item.Grade.C)
		{
			// Grade C is priced directly, so building a grade C ingredient never recurses.
			this._buyPrice = (int)BASE_PRICE;
		}
		else
		{
			this._buyPrice = 0;
			// Grade B sums two grade C bracelets (2 × 200 = 400) with two grade C ores and a grade
			// C rope, then applies BUY_PRICE_MODIFIER and rounds.
			List<Item> itemsToCraft = GetCraftingItems();
			
			foreach (Item i in itemsToCraft)
			{
				if (i != null)
				{
					this._buyPrice += i.BuyPrice;
				}
			}
			this._buyPrice = Mathf.RoundToInt(this._buyPrice * Item.BUY_PRICE_MODIFIER);
		}
		// Sell price follows from the final rounded buy price at every grade.
		this._sellPrice = Mathf.RoundToInt(this._buyPrice * Item.SELL_PRICE_MODIFIER);
	}
	
	override public List<Item> GetCraftingItems()
	{
		List<Item> items = new List<Item>();
		Item item1 = null;
		Item item2 = null;
		Item item3 = null;
		Item item4 = null;
		Item item5 = null;
		Item item6 = null;
		// Grades B to SSS use two bracelets one grade below plus two ores and a rope of that lower
		// grade, five items in all; item6 is never set.
		switch (this._grade) {
		case Grade.C:
			item1 = new SilverBraceletItem(Item.Grade.C);
			break;
		case Item.Grade.B:
			item1 = new SilverBraceletItem(Item.Grade.C);
			item2 = new SilverBraceletItem(Item.Grade.C);
			item3 = new OreItem(Item.Grade.C);
			item4 = new OreItem(Item.Grade.C);
			item5 = new RopeItem(Item.Grade.C);
			break;
		case Item.Grade.A:
			item1 = new SilverBraceletItem(Item.Grade.B);
			item2 = new SilverBraceletItem(Item.Grade.B);
			item3 = new OreItem(Item.Grade.B);
			item4 = new OreItem(Item.Grade.B);
			item5 = new RopeItem(Item.Grade.B);
			break;
		case Item.Grade.S:
			item1 = new SilverBraceletItem(Item.Grade.A);
			item2 = new SilverBraceletItem(Item.Grade.A);
			item3 = new OreItem(Item.Grade.A);
			item4 = new OreItem(Item.Grade.A);
			item5 = new RopeItem(Item.Grade.A);
			break;
		case Item.Grade.SS:
			item1 = new SilverBraceletItem(Item.Grade.S);
			item2 = new SilverBraceletItem(Item.Grade.S);
			item3 = new OreItem(Item.Grade.S);
			item4 = new OreItem(Item.Grade.S);
			item5 = new RopeItem(Item.Grade.S);
			break;
		case Item.Grade.SSS:
			item1 = new SilverBraceletItem(Item.Grade.SS);
			item2 = new SilverBraceletItem(Item.Grade.SS);
			item3 = new OreItem(Item.Grade.SS);
			item4 = new OreItem(Item.Grade.SS);
			item5 = new RopeItem(Item.Grade.SS);
			break;
		}
		// Null slots are skipped, so the list length is one for C, five for B to SSS, and zero for
		// any other grade.
		if (item1 != null)
		{
			items.Add(item1);
		}
		if (item2 != null)
		{
			items.Add(item2);
		}
		if (item3 != null)
		{
			items.Add(item3);
		}
		if (item4 != null)
		{
			items.Add(item4);
		}
		if (item5 != null)
		{
			items.Add(item5);
		}
		if (item6 != null)
		{
			items.Add(item6);
		}
		return items;
	}
	
	override public string GetDisplayName() {
		return "Silver\nBracelet";
	}

	override public string GetDescription() {
		// Apen is shown as a whole number and Speed with two decimals in the current culture's
		// format.
		return "APen: " + Apen.ToString ("N0") + "\n" +
			"Attack Rate: " + Speed.ToString ("N2") + "s\n";
	}

	override public string GetImageName() {
		return "silver_bracelet";
	}
}
