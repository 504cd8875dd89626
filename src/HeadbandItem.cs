/*
 * Defines the Bunny Headband accessory. Each grade from C to SSS fixes its base damage and
 * cooldown bonus, its colour and its prices, and enchanting adds grade-scaled increments on top.
 * Every constructor ends in Upgrade, which sets the grade's stats and then prices the item: grade
 * C costs BASE_PRICE, while higher grades sum the BuyPrice of freshly built lower-grade
 * ingredients from GetCraftingItems. Building a high-grade item therefore builds its whole
 * ingredient tree down to grade C.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeadbandItem : Accessory {

	public const string FILENAME = "HeadbandItem";
	public const string NAME = "Bunny Headband";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	public const float BASE_PRICE = 655f;

	public HeadbandItem()
	{
		this.Init (Item.Grade.C);
	}
	
	public HeadbandItem(Item.Grade grade)
	{
		this.Init (grade);
	}
	
	/// <summary>
	/// Copies the enchant increments, upgrade count, type and grade from clone, then lets Upgrade
	/// rebuild the base stats, colour and both prices from the grade rather than copying them.
	/// </summary>
	public HeadbandItem(Equipment clone)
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
		Item newItem = new HeadbandItem((Equipment)itemToClone);
		return newItem;
	}
	
	/// <summary>
	/// Raises the upgrade count and adds a grade-dependent step; three enchants at grade C leave
	/// UpgradeDMG at 3 and UpgradeCD at -0.03. A grade outside C to SSS only raises the count.
	/// </summary>
	public override void Enchant()
	{
		this.NumberOfUpgrades = this.NumberOfUpgrades + 1;
		if (this.Grade_ == Item.Grade.C)
		{
			this.UpgradeDMG = this.UpgradeDMG + 1f;
			this.UpgradeCD = this.UpgradeCD - 0.01f;
		}
		else if (this.Grade_ == Item.Grade.B)
		{
			this.UpgradeDMG = this.UpgradeDMG + 1f;
			this.UpgradeCD = this.UpgradeCD - 0.011f;
		}
		else if (this.Grade_ == Item.Grade.A)
		{
			this.UpgradeDMG = this.UpgradeDMG + 2f;
			this.UpgradeCD = this.UpgradeCD - 0.012f;
		}
		else if (this.Grade_ == Item.Grade.S)
		{
			this.UpgradeDMG = this.UpgradeDMG + 2f;
			this.UpgradeCD = this.UpgradeCD - 0.013f;
		}
		else if (this.Grade_ == Item.Grade.SS)
		{
			this.UpgradeDMG = this.UpgradeDMG + 2f;
			this.UpgradeCD = this.UpgradeCD - 0.014f;
		}
		else if (this.Grade_ == Item.Grade.SSS)
		{
			this.UpgradeDMG = this.UpgradeDMG + 5f;
			this.UpgradeCD -= 0.015f;
		}
	}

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
	/// Base values are overwritten, not added, so calling this again with another grade replaces
	/// them and leaves the enchant increments alone.
	/// </summary>
	override public void Upgrade(Item.Grade grade)
	{
		switch(grade)
		{
		case Grade.C:
			this._dmg = 1f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.1f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
			
		case Grade.B:
			this._dmg = 3f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.15f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
			
		case Grade.A:
			this._dmg = 5f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.2f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
			
		case Grade.S:
			this._dmg = 7f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.25f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 10f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.3f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 20f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.35f;
			this._ft = 0f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
			
		}
		// _grade must be stored before GetCraftingItems runs below, because that method picks its
		// recipe from _grade and would otherwise price the old grade.
		this._grade = grade;
		
		if (grade == Item.Grade.C)
		{
			// Grade C is the recursion floor: it is priced directly and never builds ingredients.
			this._buyPrice = (int)BASE_PRICE;
		}
		else
		{
			this._buyPrice = 0;
			// For grade B this sums two grade C headbands (2 × 655 = 1310) plus a grade C Kangaroo
			// plushie, cat fur and rope, then scales the total by BUY_PRICE_MODIFIER and rounds
			// it.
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
		// Grades B and up use two headbands one grade lower plus materials of that lower grade;
		// grades A to SSS add a second Kangaroo plushie, giving six items instead of five.
		switch (this._grade) {
		case Grade.C:
			item1 = new HeadbandItem(Item.Grade.C);
			break;
		case Item.Grade.B:
			item1 = new HeadbandItem(Item.Grade.C);
			item2 = new HeadbandItem(Item.Grade.C);
			item3 = new KangarooPlushieItem(Item.Grade.C);
			item4 = new CatFurItem(Item.Grade.C);
			item5 = new RopeItem(Item.Grade.C);
			break;
		case Item.Grade.A:
			item1 = new HeadbandItem(Item.Grade.B);
			item2 = new HeadbandItem(Item.Grade.B);
			item3 = new KangarooPlushieItem(Item.Grade.B);
			item4 = new CatFurItem(Item.Grade.B);
			item5 = new RopeItem(Item.Grade.B);
			item6 = new KangarooPlushieItem(Item.Grade.B);
			break;
		case Item.Grade.S:
			item1 = new HeadbandItem(Item.Grade.A);
			item2 = new HeadbandItem(Item.Grade.A);
			item3 = new KangarooPlushieItem(Item.Grade.A);
			item4 = new CatFurItem(Item.Grade.A);
			item5 = new RopeItem(Item.Grade.A);
			item6 = new KangarooPlushieItem(Item.Grade.A);
			break;
		case Item.Grade.SS:
			item1 = new HeadbandItem(Item.Grade.S);
			item2 = new HeadbandItem(Item.Grade.S);
			item3 = new KangarooPlushieItem(Item.Grade.S);
			item4 = new CatFurItem(Item.Grade.S);
			item5 = new RopeItem(Item.Grade.S);
			item6 = new KangarooPlushieItem(Item.Grade.S);
			break;
		case Item.Grade.SSS:
			item1 = new HeadbandItem(Item.Grade.SS);
			item2 = new HeadbandItem(Item.Grade.SS);
			item3 = new KangarooPlushieItem(Item.Grade.SS);
			item4 = new CatFurItem(Item.Grade.SS);
			item5 = new RopeItem(Item.Grade.SS);
			item6 = new KangarooPlushieItem(Item.Grade.SS);
			break;
		}
		// Unset slots stay null and are skipped, so the list holds one entry for C, five or six
		// for B to SSS, and none for any other grade.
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
		return "Bunny\nHeadband";
	}

	/// <summary>
	/// N0 prints Damage as a whole number and N2 prints CD with two decimals, both in the current
	/// culture's number format.
	/// </summary>
	override public string GetDescription() {
		return "Damage: " + Damage.ToString ("N0") + "\n" +
			"Cooldown: " + CD.ToString ("N2") + "s";
	}

	override public string GetImageName() {
		return "headband";
	}
}
