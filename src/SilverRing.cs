/*
 * Defines the Silver Ring accessory, which lowers cooldown and raises FT by the same amount at
 * each grade from C to SSS. Constructors end in Upgrade, which writes the grade's base stats and
 * colour and then prices the item. Grade C uses BASE_PRICE. Higher grades sum the BuyPrice of
 * lower-grade ingredients from GetCraftingItems, each of which prices itself recursively down to
 * grade C. Enchant grows separate increment fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class SilverRing : Accessory {

	public const string FILENAME = "SilverRing";
	public const string NAME = "Silver Ring";
	public const ItemType ITEM_TYPE = ItemType.Acc;
	public const float BASE_PRICE = 175f;
	
	public SilverRing()
	{
		this.Init (Item.Grade.C);
	}
	
	public SilverRing(Item.Grade grade)
	{
		this.Init (grade);
	}
	
	/// <summary>
	/// A call with an argument typed SilverRing binds here rather than to the Equipment overload.
	/// This overload takes only the name and grade, and sets no enchant increments or upgrade
	/// count.
	/// </summary>
	public SilverRing(SilverRing item)
	{
		this.Name_ = item.Name_;
		this.ItemQuantity = 1;
		this._itemType = ItemType.Acc;
		this._grade = item.Grade_;
		this.Upgrade (this._grade);
	}

	/// <summary>
	/// Copies the enchant state, type and grade, then rebuilds the base stats, colour and prices
	/// through Upgrade.
	/// </summary>
	public SilverRing(Equipment clone)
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
		// The cast selects the Equipment overload and throws InvalidCastException for any
		// non-Equipment argument.
		Item newItem = new SilverRing((Equipment)itemToClone);
		return newItem;
	}
	
	/// <summary>
	/// CD falls and FT rises by the same step; two enchants at grade S give UpgradeCD -0.026 and
	/// UpgradeFT 0.026. An unlisted grade only raises the count.
	/// </summary>
	public override void Enchant()
	{
		this.NumberOfUpgrades = this.NumberOfUpgrades + 1;
		if (this.Grade_ == Item.Grade.C)
		{
			this.UpgradeCD = this.UpgradeCD - 0.01f;
			this.UpgradeFT = this.UpgradeFT + 0.01f;
		}
		else if (this.Grade_ == Item.Grade.B)
		{
			this.UpgradeCD = this.UpgradeCD - 0.011f;
			this.UpgradeFT = this.UpgradeFT + 0.011f;
		}
		else if (this.Grade_ == Item.Grade.A)
		{
			this.UpgradeCD = this.UpgradeCD - 0.012f;
			this.UpgradeFT = this.UpgradeFT + 0.012f;
		}
		else if (this.Grade_ == Item.Grade.S)
		{
			this.UpgradeCD = this.UpgradeCD - 0.013f;
			this.UpgradeFT = this.UpgradeFT + 0.013f;
		}
		else if (this.Grade_ == Item.Grade.SS)
		{
			this.UpgradeCD = this.UpgradeCD - 0.014f;
			this.UpgradeFT = this.UpgradeFT + 0.014f;
		}
		else if (this.Grade_ == Item.Grade.SSS)
		{
			this.UpgradeCD -= 0.015f;
			this.UpgradeFT += 0.015f;
		}
	}
	
	/// <summary>
	/// Zeroes all enchant increments before Upgrade applies the grade.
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
	
	override public void Upgrade(Item.Grade grade)
	{
		switch(grade)
		{
		case Grade.C:
			this._dmg = 0f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.1f;
			this._ft = 0.1f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
			
		case Grade.B:
			this._dmg = 0f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.15f;
			this._ft = 0.15f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
			
		case Grade.A:
			this._dmg = 0f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.2f;
			this._ft = 0.2f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
			
		case Grade.S:
			this._dmg = 0f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.25f;
			this._ft = 0.25f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 0f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.3f;
			this._ft = 0.3f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 0f;
			this._aPen = 0f;
			this._speed = 0f;
			this._cd = -0.35f;
			this._ft = 0.35f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
			
		}
		// Must be set before GetCraftingItems, which reads _grade to pick the recipe.
		this._grade = grade;
		
		if (grade == Item.Grade.C)
		{
			// Grade C stops the recursion because it is priced without ingredients.
			this._buyPrice = (int)BASE_PRICE;
		}
		else
		{
			this._buyPrice = 0;
			// Grade B adds two grade C rings (2 × 175 = 350) to two grade C ores and a grade C
			// rope, then applies BUY_PRICE_MODIFIER and rounds.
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
		// The sell price is derived from the final buy price for every grade.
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
		// B to SSS use two rings one grade lower plus two ores and a rope of that lower grade;
		// item6 is never assigned.
		switch (this._grade) {
		case Grade.C:
			item1 = new SilverRing(Item.Grade.C);
			break;
		case Item.Grade.B:
			item1 = new SilverRing(Item.Grade.C);
			item2 = new SilverRing(Item.Grade.C);
			item3 = new OreItem(Item.Grade.C);
			item4 = new OreItem(Item.Grade.C);
			item5 = new RopeItem(Item.Grade.C);
			break;
		case Item.Grade.A:
			item1 = new SilverRing(Item.Grade.B);
			item2 = new SilverRing(Item.Grade.B);
			item3 = new OreItem(Item.Grade.B);
			item4 = new OreItem(Item.Grade.B);
			item5 = new RopeItem(Item.Grade.B);
			break;
		case Item.Grade.S:
			item1 = new SilverRing(Item.Grade.A);
			item2 = new SilverRing(Item.Grade.A);
			item3 = new OreItem(Item.Grade.A);
			item4 = new OreItem(Item.Grade.A);
			item5 = new RopeItem(Item.Grade.A);
			break;
		case Item.Grade.SS:
			item1 = new SilverRing(Item.Grade.S);
			item2 = new SilverRing(Item.Grade.S);
			item3 = new OreItem(Item.Grade.S);
			item4 = new OreItem(Item.Grade.S);
			item5 = new RopeItem(Item.Grade.S);
			break;
		case Item.Grade.SSS:
			item1 = new SilverRing(Item.Grade.SS);
			item2 = new SilverRing(Item.Grade.SS);
			item3 = new OreItem(Item.Grade.SS);
			item4 = new OreItem(Item.Grade.SS);
			item5 = new RopeItem(Item.Grade.SS);
			break;
		}
		// Null slots are dropped: one entry for C, five for B to SSS, and none otherwise.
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
		// Returns the name on one line, while the other accessories split theirs with a newline.
		return NAME;
	}

	override public string GetDescription() {
		return "Cooldown: " + CD.ToString ("N2") + "s\n" +
			"Field Time: " + FT.ToString ("N2") + "s";
	}

	override public string GetImageName() {
		return "silver_ring";
	}
}
