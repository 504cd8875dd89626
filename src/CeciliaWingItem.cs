using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// <see cref="CeciliaWingItem"/> extends <see cref="Accessory"/>.
/// </summary>
public class CeciliaWingItem : Accessory{
	public const string FILENAME = "CeciliaWingItem";
	public const string NAME = "Cecilia's Wings";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Acc;
	public const float BASE_PRICE = 950;	
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CeciliaWingItem"/> class.
	/// </summary>
	public CeciliaWingItem() : base(){
		Init(Grade.C);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CeciliaWingItem"/> class with a <see cref="Item.Grade"/>.
	/// </summary>
	/// <param name='grade'>
	/// Grade.
	/// </param>
	public CeciliaWingItem(Item.Grade grade) : base(){
		Init(grade);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CeciliaWingItem"/> class with a <see cref="Equipment"/> to clone.
	/// </summary>
	/// <param name='clone'>
	/// Clone.
	/// </param>
	public CeciliaWingItem(Equipment clone) : base ()	{
		// Only the enchant state, type and grade are copied. Upgrade(_grade) rebuilds the rest
		// from the grade table.
		Name_ = clone.Name_;
		ItemQuantity = 1;	
		UpgradeDMG = clone.UpgradeDMG;
		UpgradeApen = clone.UpgradeApen;
		UpgradeSpeed = clone.UpgradeSpeed;
		UpgradeCD = clone.UpgradeCD;
		UpgradeFT = clone.UpgradeFT;
		UpgradeSE = clone.UpgradeSE;
		NumberOfUpgrades = clone.NumberOfUpgrades;
		
		_itemType = clone.ItemType_;
		_grade = clone.Grade_;
		Upgrade(_grade);
	}
	
	/// <summary>
	/// Clone the specified itemToClone.
	/// </summary>
	/// <param name='itemToClone'>
	/// Item to clone.
	/// </param>
	public override Item Clone (Item itemToClone)	{
		// itemToClone must be an Equipment. Any other type reaches the constructor as null and
		// fails on the first field read.
		Item newItem = new CeciliaWingItem(itemToClone as Equipment);
		return newItem;
	}
	
	/// <summary>
	/// Enchant this instance.
	/// </summary>
	public override void Enchant(){		
		// These wings never add damage on enchant. Each enchant moves APen, speed, field time and
		// cooldown together, by 0.01 per stat at C up to 0.015 at SSS. Example: ten enchants at C
		// give UpgradeApen 10 and about ±0.10 on each timed stat.
		NumberOfUpgrades++;
		if(this.Grade_ == Grade.C){
			UpgradeApen ++;
			UpgradeSpeed -= 0.01f;
			UpgradeFT += 0.01f;
			UpgradeCD -= 0.01f;
		}
		else if(this.Grade_ == Grade.B){
			UpgradeApen ++;
			UpgradeSpeed -= 0.011f;
			UpgradeFT += 0.011f;
			UpgradeCD -= 0.011f;
		}
		else if(this.Grade_ == Grade.A){
			UpgradeApen+=2;
			UpgradeSpeed -= 0.012f;
			UpgradeFT += 0.012f;
			UpgradeCD -= 0.012f;
		}
		else if(this.Grade_ == Grade.S){
			UpgradeApen += 2;
			UpgradeSpeed -= 0.013f;
			UpgradeFT += 0.013f;
			UpgradeCD -= 0.013f;
		}
		else if(this.Grade_ == Grade.SS){
			UpgradeApen += 2;
			UpgradeSpeed -= 0.014f;
			UpgradeFT += 0.014f;
			UpgradeCD -= 0.014f;
		}
		else if(this.Grade_ == Grade.SSS){
			UpgradeApen+=5;
			UpgradeSpeed -= 0.015f;
			UpgradeFT += 0.015f;
			UpgradeCD -= 0.015f;
		}
		
		// This triggers only on the enchant that makes the count exactly 99, so the SE reduction
		// is applied once.
		if(this.NumberOfUpgrades == 99){
			this.UpgradeSE--;
		}
	}
	
	/// <summary>
	/// Init the specified grade.
	/// </summary>
	/// <param name='grade'>
	/// Grade.
	/// </param>
	private void Init (Grade grade){
		Name_ = NAME;
		ItemQuantity = 1;	
		UpgradeDMG = 0;
		UpgradeApen = 0;
		UpgradeSpeed = 0;
		UpgradeCD = 0;
		UpgradeFT = 0;		
		UpgradeSE = 0;
		_itemType = ItemType.Acc;
		
		Upgrade(grade);
	}
	
	/// <summary>
	/// Upgrade the specified grade.
	/// </summary>
	/// <param name='grade'>
	/// Grade.
	/// </param>
	public override void Upgrade(Grade grade){
		// _dmg stays 0 at every grade, and _se is always -1. Speed and cooldown fall by 0.05 per
		// grade, while field time rises by 0.05 from C to SS.
		switch(grade){
		case Grade.C:
			this._dmg = 0;
			this._aPen = 1;
			this._speed = -0.10f;
			this._cd = -0.10f;
			this._ft = 0.10f;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B:
			this._dmg = 0;
			this._aPen = 3;
			this._speed = -0.15f;
			this._cd = -0.15f;
			this._ft = 0.15f;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			this._dmg = 0;
			this._aPen = 5;
			this._speed = -0.20f;
			this._cd = -0.20f;
			this._ft = 0.20f;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			this._dmg = 0;
			this._aPen = 7;
			this._speed = -0.25f;
			this._cd = -0.25f;
			this._ft = 0.25f;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 0;
			this._aPen = 10;
			this._speed = -0.30f;
			this._cd = -0.30f;
			this._ft = 0.30f;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 0;
			this._aPen = 20;
			this._speed = -0.35f;
			this._cd = -0.35f;
			this._ft = 0.35f;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;	
		}
		// GetCraftingItems switches on _grade, so it must be set before pricing.
		this._grade = grade;
		
		// Grade C costs a flat 950 and ends the recursion. For higher grades, building each
		// ingredient runs its own Upgrade, so one SSS item builds every lower-grade ingredient
		// down to C.
		if(grade == Grade.C){
			this._buyPrice = 950;
		}
		else{
			this._buyPrice = 0;
			foreach(Item craftingItem in GetCraftingItems()){
				if(craftingItem != null){
					this._buyPrice += craftingItem.BuyPrice;
				}
			}
			this._buyPrice = Mathf.RoundToInt(this._buyPrice*BUY_PRICE_MODIFIER);
		}
		this._sellPrice = Mathf.RoundToInt(this._buyPrice*SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// Gets the crafting items.
	/// </summary>
	/// <returns>
	/// The crafting items.
	/// </returns>
	public override List<Item> GetCraftingItems(){
		List<Item> returnArray = new List<Item>();
		Item key = null;
		Item key2 = null;
		Item core = null;
		Item core2 = null;
		Item rare = null;
		Item rare2 = null;
		
		switch (this._grade){	
		case Grade.C:
			key = new CeciliaWingItem(Grade.C);
			break;
		case Grade.B:
			key = new CeciliaWingItem(Grade.C);
			key2 = new CeciliaWingItem(Grade.C);
			core = new CeciliaPlushieItem(Grade.C);
			// FeatherItem is listed twice, as core2 and rare, so two feathers count toward the
			// price. Example at B: two C wings (1900) plus a C plushie and two C feathers, times
			// BUY_PRICE_MODIFIER.
			core2 = new FeatherItem(Grade.C);
			rare = new FeatherItem(Grade.C);
			break;
		case Grade.A:
			key = new CeciliaWingItem(Grade.B);
			key2 = new CeciliaWingItem(Grade.B);
			core = new CeciliaPlushieItem(Grade.B);
			core2 = new FeatherItem(Grade.B);
			rare = new FeatherItem(Grade.B);
			rare2 = new CeciliaPlushieItem(Grade.B);
			break;
		case Grade.S:
			key = new CeciliaWingItem(Grade.A);
			key2 = new CeciliaWingItem(Grade.A);
			core = new CeciliaPlushieItem(Grade.A);
			core2 = new FeatherItem(Grade.A);
			rare = new FeatherItem(Grade.A);
			rare2 = new CeciliaPlushieItem(Grade.A);
			break;
		case Grade.SS:
			key = new CeciliaWingItem(Grade.S);
			key2 = new CeciliaWingItem(Grade.S);
			core = new CeciliaPlushieItem(Grade.S);
			core2 = new FeatherItem(Grade.S);
			rare = new FeatherItem(Grade.S);
			rare2 = new CeciliaPlushieItem(Grade.S);
			break;
		case Grade.SSS:
			key = new CeciliaWingItem(Grade.SS);
			key2 = new CeciliaWingItem(Grade.SS);
			core = new CeciliaPlushieItem(Grade.SS);
			core2 = new FeatherItem(Grade.SS);
			rare = new FeatherItem(Grade.SS);
			rare2 = new CeciliaPlushieItem(Grade.SS);
			break;
		}
		
		if(key != null) returnArray.Add(key);
		if(key2 != null) returnArray.Add(key2);
		if(core != null) returnArray.Add(core);
		if(core2 != null) returnArray.Add(core2);
		if(rare != null) returnArray.Add(rare);
		if(rare2 != null) returnArray.Add(rare2);
		return returnArray;
	}
	
	/// <summary>
	/// Gets the display name.
	/// </summary>
	/// <returns>
	/// The display name.
	/// </returns>
	public override string GetDisplayName(){
		// The newline splits the display name over two lines. NAME keeps the single-line form.
		return "Cecilia's\nWings";
	}
	
	/// <summary>
	/// Gets the description.
	/// </summary>
	/// <returns>
	/// The description.
	/// </returns>
	public override string GetDescription(){
		// N0 and N2 format by the current culture. SE uses plain ToString.
		return "APen: " + Apen.ToString("N0") + "\nAttack Rate: " + Speed.ToString("N2") + "s\nCooldown: " + CD.ToString("N2") + "s\nField Time: " + FT.ToString("N2") + "s\nSE Cost: " + SE.ToString();
	}	
	
	/// <summary>
	/// Gets the name of the image.
	/// </summary>
	/// <returns>
	/// The image name.
	/// </returns>
	public override string GetImageName (){
		return "cecilia_wings";
	}
}
