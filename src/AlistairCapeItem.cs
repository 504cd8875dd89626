using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// <see cref="AlistairCapeItem"/> extends <see cref="Accessory"/>.
/// </summary>
public class AlistairCapeItem : Accessory{
	public const string FILENAME = "AlistairCapeItem";
	public const string NAME = "Cape";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Acc;
	public const float BASE_PRICE = 605;	
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AlistairCapeItem"/> class.
	/// </summary>
	public AlistairCapeItem() : base(){
		Init(Grade.C);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AlistairCapeItem"/> class with a <see cref="Item.Grade"/>.
	/// </summary>
	/// <param name='grade'>
	/// Grade.
	/// </param>
	public AlistairCapeItem(Item.Grade grade) : base(){
		Init(grade);
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AlistairCapeItem"/> class with a <see cref="Equipment"/> to clone.
	/// </summary>
	/// <param name='clone'>
	/// Clone.
	/// </param>
	public AlistairCapeItem(Equipment clone) : base ()	{
		// Only the name, the enchant totals, the enchant count, the type and the grade are copied.
		// Upgrade then rebuilds base stats, colour and prices from the grade table.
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
		// itemToClone must be an Equipment. Any other type becomes null through the as-cast, and
		// the constructor then throws on its first read of clone.
		Item newItem = new AlistairCapeItem(itemToClone as Equipment);
		return newItem;
	}
		
	/// <summary>
	/// Enchant this instance.
	/// </summary>
	public override void Enchant(){		
		// Enchant bonuses go into the Upgrade fields, which Upgrade never writes, so a later
		// regrade keeps them. Example: ten enchants at grade C give UpgradeDMG 10 and UpgradeSpeed
		// near -0.10, since float sums are not exact.
		NumberOfUpgrades++;
		if(this.Grade_ == Grade.C){
			UpgradeDMG++;
			UpgradeSpeed -= 0.01f;
		}
		else if(this.Grade_ == Grade.B){
			UpgradeDMG++;
			UpgradeSpeed -= 0.011f;
		}
		else if(this.Grade_ == Grade.A){
			UpgradeDMG+=2;
			UpgradeSpeed -= 0.012f;
		}
		else if(this.Grade_ == Grade.S){
			UpgradeDMG+=2;
			UpgradeSpeed -= 0.013f;
		}
		else if(this.Grade_ == Grade.SS){
			UpgradeDMG+=2;
			UpgradeSpeed -= 0.014f;
		}
		else if(this.Grade_ == Grade.SSS){
			UpgradeDMG+=5;
			UpgradeSpeed -= 0.015f;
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
		// A grade outside C to SSS matches no case and leaves the previous stats and colour in
		// place.
		switch(grade){
		case Grade.C:
			this._dmg = 1;
			this._aPen = 0;
			this._speed = -0.10f;
			this._cd = 0;
			this._ft = 0;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B:
			this._dmg = 3;
			this._aPen = 0;
			this._speed = -0.15f;
			this._cd = 0;
			this._ft = 0;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A:
			this._dmg = 5;
			this._aPen = 0;
			this._speed = -0.20f;
			this._cd = 0;
			this._ft = 0;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S:
			this._dmg = 7;
			this._aPen = 0;
			this._speed = -0.25f;
			this._cd = 0;
			this._ft = 0;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS:
			this._dmg = 10;
			this._aPen = 0;
			this._speed = -0.30f;
			this._cd = 0;
			this._ft = 0;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS:
			this._dmg = 20;
			this._aPen = 0;
			this._speed = -0.35f;
			this._cd = 0;
			this._ft = 0;
			this._se = 0;
			this._gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;		
		}
		// Set _grade before pricing, because GetCraftingItems switches on _grade and not on the
		// argument.
		this._grade = grade;
		
		// Grade C has a fixed price and ends the recursion. Every other grade prices itself from
		// its recipe, and each ingredient runs its own Upgrade, so an SSS item builds the whole
		// tree down to C. Example: B is two C capes (1210) plus the C prices of plushie, fur and
		// rope, times BUY_PRICE_MODIFIER.
		if(grade == Grade.C){
			this._buyPrice = 605;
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
			// The C recipe is just the item itself, and pricing at C never reads it.
			key = new AlistairCapeItem(Grade.C);
			break;
		case Grade.B:
			key = new AlistairCapeItem(Grade.C);
			key2 = new AlistairCapeItem(Grade.C);
			// Grade B lists five items. A and above add a second KingPlushieItem as rare2, so both
			// plushies count toward the price.
			core = new KingPlushieItem(Grade.C);
			core2 = new CatFurItem(Grade.C);
			rare = new RopeItem(Grade.C);
			break;
		case Grade.A:
			key = new AlistairCapeItem(Grade.B);
			key2 = new AlistairCapeItem(Grade.B);
			core = new KingPlushieItem(Grade.B);
			core2 = new CatFurItem(Grade.B);
			rare = new RopeItem(Grade.B);
			rare2 = new KingPlushieItem(Grade.B);
			break;
		case Grade.S:
			key = new AlistairCapeItem(Grade.A);
			key2 = new AlistairCapeItem(Grade.A);
			core = new KingPlushieItem(Grade.A);
			core2 = new CatFurItem(Grade.A);
			rare = new RopeItem(Grade.A);
			rare2 = new KingPlushieItem(Grade.A);
			break;
		case Grade.SS:
			key = new AlistairCapeItem(Grade.S);
			key2 = new AlistairCapeItem(Grade.S);
			core = new KingPlushieItem(Grade.S);
			core2 = new CatFurItem(Grade.S);
			rare = new RopeItem(Grade.S);
			rare2 = new KingPlushieItem(Grade.S);
			break;
		case Grade.SSS:
			key = new AlistairCapeItem(Grade.SS);
			key2 = new AlistairCapeItem(Grade.SS);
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
		return "Damage: " + Damage.ToString("N0") + "\nAttack Rate: " + Speed.ToString("N2") + "s";
	}	
	
	/// <summary>
	/// Gets the name of the image.
	/// </summary>
	/// <returns>
	/// The image name.
	/// </returns>
	public override string GetImageName (){
		return "king_cape";
	}
}
