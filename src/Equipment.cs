/*
 * Base type for gear that adds a per-item upgrade bonus to each base stat and lists the materials
 * the next upgrade needs. The public stat properties return the protected base field plus its
 * Upgrade counterpart, so the base fields and the bonus values are kept apart. GetUpgradeMaterials
 * reads _grade and NumberOfUpgrades to build a list of two to six items, each created new at a set
 * grade.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// XmlInclude lets XmlSerializer write and read Weapon and Accessory objects through
/// Equipment-typed references.
/// </summary>
[XmlInclude(typeof(Weapon))]
[XmlInclude(typeof(Accessory))]
public abstract class Equipment : Item
{
	#region Fields
	/// <summary>
	/// A public field, so XmlSerializer stores it with the item.
	/// </summary>
	public string EquippedBy;
	protected float _dmg, _aPen, _speed, _cd, _ft;
	protected int _se;
	
	#region Upgrades
	protected float _upgradeDMG, _upgradeAPen, _upgradeSpeed, _upgradeCD, _upgradeFT;
	protected int _upgradeSE, _numberOfUpgrades;
	#endregion
	#endregion
	
	#region Abstract Methods
	public abstract void Enchant();
	public abstract Item Clone(Item itemToClone);
	#endregion
	
	#region Constructors
	protected Equipment() { }
	#endregion
	
	#region Public Properties
	/// <summary>
	/// Each stat getter returns base plus bonus. With _dmg at 10 and UpgradeDMG at 2.5, Damage is
	/// 12.5.
	/// </summary>
	public float Damage { get { return _dmg + UpgradeDMG; } }
	
	public float Apen { get { return _aPen + UpgradeApen; } }
	
	public float Speed { get { return _speed + UpgradeSpeed; } }
	
	public float CD { get { return _cd + UpgradeCD; } }
	
	public float FT { get { return _ft + UpgradeFT; } }
	
	public int SE { get { return _se + UpgradeSE; } }
	
	public float UpgradeDMG { 
		get { return _upgradeDMG; }
		set { _upgradeDMG = value; }
	}
	
	public float UpgradeApen {
		get { return _upgradeAPen; }
		set { _upgradeAPen = value; }
	}
	public float UpgradeSpeed {
		get { return _upgradeSpeed; }
		set { _upgradeSpeed = value; }
	}
	public float UpgradeCD {
		get { return _upgradeCD; }
		set { _upgradeCD = value; }
	}
	public float UpgradeFT {
		get { return _upgradeFT; }
		set { _upgradeFT = value; }
	}
	public int UpgradeSE {
		get { return _upgradeSE; }
		set { _upgradeSE = value; }
	}
	/// <summary>
	/// Only the upper bound is enforced: values above 99 become 99, while negatives are stored as
	/// given.
	/// </summary>
	public int NumberOfUpgrades {
		get { return _numberOfUpgrades; }
		set { _numberOfUpgrades = value; 
			if(_numberOfUpgrades > 99)
				_numberOfUpgrades = 99; 
		}
	}
	#endregion
	
	#region Public Methods
	public List<Item> GetUpgradeMaterials() {
		List<Item> upgrades = new List<Item>();
		
		Item ms1 = null, ms2 = null, ms3 = null, ms4 = null, ms5 = null, ms6 = null;
		// Each grade gives one enchant stone and one ore of that grade, then one more item at each
		// of 10, 20, 30 and 50 upgrades.
		switch(_grade)
		{
		// Grade C is the only case whose extra items are of higher grades: ore B at 10, stone B at
		// 20 and ore A at 30. For example, at 25 upgrades it returns stone C, ore C, ore B and
		// stone B.
		case Grade.C:
			ms1 = new EnchatStoneItem(Grade.C);
			ms2 = new OreItem(Grade.C);
			if(NumberOfUpgrades >= 10)
			{
				ms3 = new OreItem(Grade.B);
			}
			if(NumberOfUpgrades >= 20)
			{
				ms4 = new EnchatStoneItem(Grade.B);
			}
			if(NumberOfUpgrades >= 30)
			{
				ms5 = new OreItem(Grade.A);
			}
			if(NumberOfUpgrades >= 50)
			{
				ms6 = new SakuraFlowerItem(Grade.C);
			}
			break;
		case Grade.B:
			ms1 = new EnchatStoneItem(Grade.B);
			ms2 = new OreItem(Grade.B);
			if(NumberOfUpgrades >= 10)
			{
				ms3 = new OreItem(Grade.B);
			}
			if(NumberOfUpgrades >= 20)
			{
				ms4 = new EnchatStoneItem(Grade.B);
			}
			if(NumberOfUpgrades >= 30)
			{
				ms5 = new OreItem(Grade.B);
			}
			if(NumberOfUpgrades >= 50)
			{
				ms6 = new SakuraFlowerItem(Grade.B);
			}
			break;
		case Grade.A:
			ms1 = new EnchatStoneItem(Grade.A);
			ms2 = new OreItem(Grade.A);
			if(NumberOfUpgrades >= 10)
			{
				ms3 = new OreItem(Grade.A);
			}
			if(NumberOfUpgrades >= 20)
			{
				ms4 = new EnchatStoneItem(Grade.A);
			}
			if(NumberOfUpgrades >= 30)
			{
				ms5 = new OreItem(Grade.A);
			}
			if(NumberOfUpgrades >= 50)
			{
				ms6 = new SakuraFlowerItem(Grade.A);
			}
			break;
		case Grade.S:
			ms1 = new EnchatStoneItem(Grade.S);
			ms2 = new OreItem(Grade.S);
			if(NumberOfUpgrades >= 10)
			{
				ms3 = new OreItem(Grade.S);
			}
			if(NumberOfUpgrades >= 20)
			{
				ms4 = new EnchatStoneItem(Grade.S);
			}
			if(NumberOfUpgrades >= 30)
			{
				ms5 = new OreItem(Grade.S);
			}
			if(NumberOfUpgrades >= 50)
			{
				ms6 = new SakuraFlowerItem(Grade.S);
			}
			break;
		case Grade.SS:
			ms1 = new EnchatStoneItem(Grade.SS);
			ms2 = new OreItem(Grade.SS);
			if(NumberOfUpgrades >= 10)
			{
				ms3 = new OreItem(Grade.SS);
			}
			if(NumberOfUpgrades >= 20)
			{
				ms4 = new EnchatStoneItem(Grade.SS);
			}
			if(NumberOfUpgrades >= 30)
			{
				ms5 = new OreItem(Grade.SS);
			}
			if(NumberOfUpgrades >= 50)
			{
				ms6 = new SakuraFlowerItem(Grade.SS);
			}
			break;
		case Grade.SSS:
			ms1 = new EnchatStoneItem(Grade.SSS);
			ms2 = new OreItem(Grade.SSS);
			if(NumberOfUpgrades >= 10)
			{
				ms3 = new OreItem(Grade.SSS);
			}
			if(NumberOfUpgrades >= 20)
			{
				ms4 = new EnchatStoneItem(Grade.SSS);
			}
			if(NumberOfUpgrades >= 30)
			{
				ms5 = new OreItem(Grade.SSS);
			}
			if(NumberOfUpgrades >= 50)
			{
				ms6 = new SakuraFlowerItem(Grade.SSS);
			}
			break;
		}
		// Nulls are left out, so the list keeps the fixed order of stone, ore, then the
		// 10/20/30/50 extras, with only the thresholds reached.
		if(ms1 != null) upgrades.Add(ms1);
		if(ms2 != null) upgrades.Add(ms2);
		if(ms3 != null) upgrades.Add(ms3);
		if(ms4 != null) upgrades.Add(ms4);
		if(ms5 != null) upgrades.Add(ms5);
		if(ms6 != null) upgrades.Add(ms6);
		
		return upgrades;
	}	
	
	/// <summary>
	/// Limits gear quantity to 1 through the ItemQuantity clamp, unless a subclass overrides it.
	/// </summary>
	public override int GetMaxQuantity() {
		return 1;
	}
	#endregion
}
