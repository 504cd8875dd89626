using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
/// <summary>
/// <see cref="AlistairCrownItem"/> extends <see cref="Accessory"/>.
/// </summary>
public class AlistairCrownItem : Accessory{
	public const string FILENAME = "AlistairCrownItem";
	public const string NAME = "Crown";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Acc;
	public const float BASE_PRICE = 600;	
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AlistairCrownItem"/> class.
	/// </summary>
	public AlistairCrownItem() : base(){
		Init(Grade.C);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AlistairCrownItem"/> class with a <see cref="Item.Grade"/>.
	/// </summary>
	/// <param name='grade'>
	/// Grade.
	/// </param>
	public AlistairCrownItem(Item.Grade grade) : base(){
		Init(grade);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AlistairCrownItem"/> class with a <see cref="Equipment"/> to clone.
	/// </summary>
	/// <param name='clone'>
	/// Clone.
	/// </param>
	public AlistairCrownItem(Equipment clone) : base ()	{
		// Stats, colour and prices are not copied. Upgrade(_grade) below recomputes them, so a
		// copy always matches the grade table.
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
		// A non-Equipment argument becomes null through the as-cast, and the copy constructor then
		// throws.
		Item newItem = new AlistairCrownItem(itemToClone as Equipment);
		return newItem;
	}
	
	/// <summary>
	/// Enchant this instance.
	/// </summary>
	public override void Enchant(){		
		// Per enchant, damage rises by 1, 1, 2, 2, 2 or 5 and UpgradeFT by 0.01 to 0.015 from C to
		// SSS. Example: five enchants at A give UpgradeDMG 10 and UpgradeFT about 0.06.
		NumberOfUpgrades++;
		if(this.Grade_ == Grade.C){
			UpgradeDMG++;
			UpgradeFT += 0.01f;
		}
		else if(this.Grade_ == Grade.B){
			UpgradeDMG++;
			UpgradeFT += 0.011f;
		}
		else if(this.Grade_ == Grade.A){
			UpgradeDMG+=2;
			UpgradeFT += 0.012f;
		}
		else if(this.Grade_ == Grade.S){
			UpgradeDMG+=2;
			UpgradeFT += 0.013f;
		}
		else if(this.Grade_ == Grade.SS){
			UpgradeDMG+=2;
			UpgradeFT += 0.014f;
		}
		else if(this.Grade_ == Grade.SSS){
			UpgradeDMG+=5;
			UpgradeFT += 0.015f;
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
		// From C to SS, base field time rises by 0.05 per grade and damage runs 1, 3, 5, 7, 10,
		// with 20 at SSS.
		switch(grade){
		case Grade.C:
			this._dmg = 1;
			this._aPen = 0;
			this._speed = 0;
			this._cd = 0;
			this._ft = 0.10f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B:
			this._dmg = 3;
			this._aPen = 0;
			this._speed = 0;
			this._cd = 0;
			this._ft = 0.15f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			this._dmg = 5;
			this._aPen = 0;
			this._speed = 0;
			this._cd = 0;
			this._ft = 0.20f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			this._dmg = 7;
			this._aPen = 0;
			this._speed = 0;
			this._cd = 0;
			this._ft = 0.25f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 10;
			this._aPen = 0;
			this._speed = 0;
			this._cd = 0;
			this._ft = 0.30f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 20;
			this._aPen = 0;
			this._speed = 0;
			this._cd = 0;
			this._ft = 0.35f;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;		
		}
		// Pricing below reads _grade through GetCraftingItems, so this assignment must stay before
		// it.
		this._grade = grade;
		
		// Only C has a literal price. Higher grades sum the buy prices of freshly built
		// lower-grade ingredients. Sell price always derives from the final buy price: at C it is
		// round(600 × SELL_PRICE_MODIFIER).
		if(grade == Grade.C){
			this._buyPrice = 600;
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
		
		// Each grade above C needs two crowns one grade lower. A grade matching no case yields an
		// empty list, which would give a buy price of 0.
		switch (this._grade){	
		case Grade.C:
			key = new AlistairCrownItem(Grade.C);
			break;
		case Grade.B:
			key = new AlistairCrownItem(Grade.C);
			key2 = new AlistairCrownItem(Grade.C);
			core = new KingPlushieItem(Grade.C);
			core2 = new CatFurItem(Grade.C);
			rare = new RopeItem(Grade.C);
			break;
		case Grade.A:
			key = new AlistairCrownItem(Grade.B);
			key2 = new AlistairCrownItem(Grade.B);
			core = new KingPlushieItem(Grade.B);
			core2 = new CatFurItem(Grade.B);
			rare = new RopeItem(Grade.B);
			rare2 = new KingPlushieItem(Grade.B);
			break;
		case Grade.S:
			key = new AlistairCrownItem(Grade.A);
			key2 = new AlistairCrownItem(Grade.A);
			core = new KingPlushieItem(Grade.A);
			core2 = new CatFurItem(Grade.A);
			rare = new RopeItem(Grade.A);
			rare2 = new KingPlushieItem(Grade.A);
			break;
		case Grade.SS:
			key = new AlistairCrownItem(Grade.S);
			key2 = new AlistairCrownItem(Grade.S);
			core = new KingPlushieItem(Grade.S);
			core2 = new CatFurItem(Grade.S);
			rare = new RopeItem(Grade.S);
			rare2 = new KingPlushieItem(Grade.S);
			break;
		case Grade.SSS:
			key = new AlistairCrownItem(Grade.SS);
			key2 = new AlistairCrownItem(Grade.SS);
			core = new KingPlushieItem(Grade.SS);
			core2 = new CatFurItem(Grade.SS);
			rare = new RopeItem(Grade.SS);
			rare2 = new KingPlushieItem(Grade.SS);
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
		return NAME;
	}
	
	/// <summary>
	/// Gets the description.
	/// </summary>
	/// <returns>
	/// The description.
	/// </returns>
	public override string GetDescription(){
		// N0 and N2 follow the current culture, so separators in this text can vary by locale.
		return "Damage: " + Damage.ToString("N0") + "\nField Time: " + FT.ToString("N2") + "s";
	}
	
	/// <summary>
	/// Gets the name of the image.
	/// </summary>
	/// <returns>
	/// The image name.
	/// </returns>
	public override string GetImageName (){
		return "king_crown";
	}
}
