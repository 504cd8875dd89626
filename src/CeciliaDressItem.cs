using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;


/// <summary>
/// <see cref="CeciliaDressItem"/> extends <see cref="Accessory"/>.
/// </summary>
public class CeciliaDressItem : Accessory{
	public const string FILENAME = "CeciliaDressItem";
	public const string NAME = "Cecilia's Dress";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Acc;
	public const float BASE_PRICE = 1050;	
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CeciliaDressItem"/> class.
	/// </summary>
	public CeciliaDressItem() : base(){
		Init(Grade.C);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CeciliaDressItem"/> class with a <see cref="Item.Grade"/>.
	/// </summary>
	/// <param name='grade'>
	/// Grade.
	/// </param>
	public CeciliaDressItem(Item.Grade grade) : base(){
		Init(grade);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CeciliaDressItem"/> class with a <see cref="Equipment"/> to clone.
	/// </summary>
	/// <param name='clone'>
	/// Clone.
	/// </param>
	public CeciliaDressItem(Equipment clone) : base ()	{
		// The enchant totals and count carry over. Base stats, colour and prices are rebuilt by
		// Upgrade(_grade) instead of copied.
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
		// itemToClone must be an Equipment. Otherwise the as-cast yields null and the constructor
		// throws on clone.Name_.
		Item newItem = new CeciliaDressItem(itemToClone as Equipment);
		return newItem;
	}
	
	/// <summary>
	/// Enchant this instance.
	/// </summary>
	public override void Enchant(){		
		// Each enchant raises damage, APen and cooldown reduction together. Cooldown moves 0.01
		// more negative at C, rising to 0.015 at SSS.
		NumberOfUpgrades++;
		if(this.Grade_ == Grade.C){
			UpgradeDMG++;
			UpgradeApen++;
			UpgradeCD -= 0.01f;
		}
		else if(this.Grade_ == Grade.B){
			UpgradeDMG++;
			UpgradeApen++;
			UpgradeCD -= 0.011f;
		}
		else if(this.Grade_ == Grade.A){
			UpgradeDMG+=2;
			UpgradeApen++;
			UpgradeCD -= 0.012f;
		}
		else if(this.Grade_ == Grade.S){
			UpgradeDMG+=2;
			UpgradeApen += 2;
			UpgradeCD -= 0.013f;
		}
		else if(this.Grade_ == Grade.SS){
			UpgradeDMG+=3;
			UpgradeApen += 2;
			UpgradeCD -= 0.014f;
		}
		else if(this.Grade_ == Grade.SSS){
			UpgradeDMG+=6;
			UpgradeApen += 5;
			UpgradeCD -= 0.015f;
		}
		
		// This extra SE reduction happens once, on the enchant that brings the count to exactly
		// 99. Later enchants add nothing more. Example: after the 99th enchant UpgradeSE is -1, on
		// top of the base _se of -1.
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
		// Every grade sets _se to -1 and a negative cooldown. Damage and APen follow the same 1,
		// 3, 5, 7, 10, 20 scale.
		switch(grade){
		case Grade.C:
			this._dmg = 1;
			this._aPen = 1;
			this._speed = 0;
			this._cd = -0.10f;
			this._ft = 0;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B:
			this._dmg = 3;
			this._aPen = 3;
			this._speed = 0;
			this._cd = -0.15f;
			this._ft = 0;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			this._dmg = 5;
			this._aPen = 5;
			this._speed = 0;
			this._cd = -0.20f;
			this._ft = 0;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			this._dmg = 7;
			this._aPen = 7;
			this._speed = 0;
			this._cd = -0.25f;
			this._ft = 0;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 10;
			this._aPen = 10;
			this._speed = 0;
			this._cd = -0.30f;
			this._ft = 0;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 20;
			this._aPen = 20;
			this._speed = 0;
			this._cd = -0.35f;
			this._ft = 0;
			this._se = -1;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;		
		}
		// GetCraftingItems reads _grade, so this must run before the price loop.
		this._grade = grade;
		
		// Grade C is priced at a flat 1050 and stops the recursion. Other grades sum their
		// ingredients, each built at the next grade down, then apply BUY_PRICE_MODIFIER.
		if(grade == Grade.C){
			this._buyPrice = 1050;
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
		
		// Grades A and above list CeciliaPlushieItem twice, as core and as rare2, so it is priced
		// twice. Grade B has no rare2.
		switch (this._grade){	
		case Grade.C:
			key = new CeciliaDressItem(Grade.C);
			break;
		case Grade.B:
			key = new CeciliaDressItem(Grade.C);
			key2 = new CeciliaDressItem(Grade.C);
			core = new CeciliaPlushieItem(Grade.C);
			core2 = new CatFurItem(Grade.C);
			rare = new FeatherItem(Grade.C);
			break;
		case Grade.A:
			key = new CeciliaDressItem(Grade.B);
			key2 = new CeciliaDressItem(Grade.B);
			core = new CeciliaPlushieItem(Grade.B);
			core2 = new CatFurItem(Grade.B);
			rare = new FeatherItem(Grade.B);
			rare2 = new CeciliaPlushieItem(Grade.B);
			break;
		case Grade.S:
			key = new CeciliaDressItem(Grade.A);
			key2 = new CeciliaDressItem(Grade.A);
			core = new CeciliaPlushieItem(Grade.A);
			core2 = new CatFurItem(Grade.A);
			rare = new FeatherItem(Grade.A);
			rare2 = new CeciliaPlushieItem(Grade.A);
			break;
		case Grade.SS:
			key = new CeciliaDressItem(Grade.S);
			key2 = new CeciliaDressItem(Grade.S);
			core = new CeciliaPlushieItem(Grade.S);
			core2 = new CatFurItem(Grade.S);
			rare = new FeatherItem(Grade.S);
			rare2 = new CeciliaPlushieItem(Grade.S);
			break;
		case Grade.SSS:
			key = new CeciliaDressItem(Grade.SS);
			key2 = new CeciliaDressItem(Grade.SS);
			core = new CeciliaPlushieItem(Grade.SS);
			core2 = new CatFurItem(Grade.SS);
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
		// Display text breaks the name onto two lines, while NAME keeps the single-line form.
		return "Cecilia's\nDress";
	}
	
	/// <summary>
	/// Gets the description.
	/// </summary>
	/// <returns>
	/// The description.
	/// </returns>
	public override string GetDescription(){
		// SE is printed with no format string, unlike the other values, so it shows as a plain
		// integer.
		return "Damage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0") + "\nCooldown: " + CD.ToString("N2") + "s\nSE Cost: " + SE.ToString();
	}	
	
	/// <summary>
	/// Gets the name of the image.
	/// </summary>
	/// <returns>
	/// The image name.
	/// </returns>
	public override string GetImageName (){
		return "cecilia_dress";
	}
}
