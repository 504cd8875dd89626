/*
 * Builds a Grim Reaper–only weapon. Its base damage and APen grow with grade, from 3 at C to 40 at
 * SSS, and its enchant steps roughly double at each grade from A upward. Every constructor ends in
 * Upgrade, which writes the base stats, stores the grade, and prices the item by building its
 * recipe of orbs, plushies and bones. Enchant progress is kept in the separate Upgrade* fields,
 * which Upgrade leaves alone and the copy constructor carries over.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkeletonOrbItem : Weapon {
	public const string FILENAME = "SkeletonOrbItem";
	public const string NAME = "Skeleton Orb";
	public const Item.ItemType ITEM_TYPE = Item.ItemType.Weapon;
	public const float BASE_PRICE = 1245f;

	public SkeletonOrbItem() {
		Init (Grade.C);
	}
	
	public SkeletonOrbItem(Grade grade) {
		Init(grade);
	}
	
	/// <summary>
	/// Copy constructor for Clone. The source's deltas, count, type and grade are copied, quantity
	/// becomes 1, and the restriction is always Grim Reaper. Upgrade then rebuilds the base stats
	/// and prices from the grade.
	/// </summary>
	public SkeletonOrbItem(Equipment clone) {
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
		_restrictToSpirit = RestrictToSpirit.GrimReaper;
		Upgrade(_grade);
	}

	public override Item Clone (Item itemToClone) {
		// The cast throws InvalidCastException unless the item is Equipment.
		Item clone = new SkeletonOrbItem((Equipment)itemToClone);
		return clone;
	}

	public override void Enchant() {
		// C and B add APen only on even counts, counted after the increment. From A upward, APen
		// grows on every enchant. Example: five enchants at S starting from zero give UpgradeDMG
		// 40 and UpgradeApen 35. At SSS, a single enchant adds 32 and 28.
		NumberOfUpgrades += 1;
		if (Grade_ == Grade.C) {
			UpgradeDMG += 1;
			if (NumberOfUpgrades % 2 == 0) {
				UpgradeApen += 1;
			}
		}
		else if (Grade_ == Grade.B) {
			UpgradeDMG += 2;
			if (NumberOfUpgrades % 2 == 0) {
				UpgradeApen += 1;
			}
		}
		else if (Grade_ == Grade.A) {
			UpgradeDMG += 4;
			UpgradeApen += 1;
		}
		else if (Grade_ == Grade.S) {
			UpgradeDMG += 8;
			UpgradeApen += 7;
		}
		else if (Grade_ == Grade.SS) {
			UpgradeDMG += 16;
			UpgradeApen += 14;
		}
		else if (Grade_ == Grade.SSS) {
			UpgradeDMG += 32;
			UpgradeApen += 28;
		}
	}

	private void Init(Grade grade) {
		Name_ = NAME;
		ItemQuantity = 1;
		UpgradeDMG = 0f;
		UpgradeApen = 0f;
		UpgradeSpeed = 0f;
		UpgradeCD = 0f;
		UpgradeFT = 0f;
		UpgradeSE = 0;
		_itemType = ITEM_TYPE;
		_restrictToSpirit = RestrictToSpirit.GrimReaper;
		Upgrade(grade);
	}
	
	public override void Upgrade(Grade grade) {
		// Base damage and APen match at every grade: 3, 6, 12, 17, 25 and 40 from C to SSS. A
		// grade that matches no case keeps the previous stats and colour.
		switch(grade) {
		case Grade.C: 
			_dmg = 3f;
			_aPen = 3f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_C_COLOR;
			break;
		case Grade.B: 
			_dmg = 6f;
			_aPen = 6f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_B_COLOR;
			break;
		case Grade.A: 
			_dmg = 12f;
			_aPen = 12f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_A_COLOR;
			break;
		case Grade.S: 
			_dmg = 17f;
			_aPen = 17f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_S_COLOR;
			break;
		case Grade.SS: 
			_dmg = 25f;
			_aPen = 25f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SS_COLOR;
			break;
		case Grade.SSS: 
			_dmg = 40f;
			_aPen = 40f;
			_speed = 0f;
			_cd = 0f;
			_ft = 0f;
			_se = 0;
			_gradeColor = WSStatic.GRADE_SSS_COLOR;
			break;
		}
		
		// _grade is set before pricing, because GetCraftingItems switches on it.
		_grade = grade;
		// Grade C takes BASE_PRICE, which is 1245, and builds no recipe. That ends the recursion,
		// since each higher-grade recipe builds orbs one grade lower, and their constructors run
		// Upgrade again.
		if (_grade == Grade.C) {
			_buyPrice = (int)BASE_PRICE;
		}
		else {
			_buyPrice = 0;
			// For SSS, pricing builds 2 SS orbs, which build 4 S orbs, down to 32 grade-C orbs,
			// plus plushies and bones at each level. Example: grade B adds up two grade-C orbs,
			// two plushies and two bones, then scales by BUY_PRICE_MODIFIER.
			foreach(Item item in GetCraftingItems()) {
				if (item != null) {
					_buyPrice += item.BuyPrice;
				}
			}
			
			_buyPrice = Mathf.RoundToInt(_buyPrice * BUY_PRICE_MODIFIER);
		}
		
		// The sell price is taken from the final, rounded buy price, whatever the grade.
		_sellPrice = Mathf.RoundToInt(_buyPrice * SELL_PRICE_MODIFIER);
	}
	
	/// <summary>
	/// C gives one grade-C orb. Every higher grade gives six items, all one grade lower: two orbs,
	/// then a plushie, a bone, a plushie and a bone, alternating in that order. An unlisted grade
	/// gives an empty list.
	/// </summary>
	public override List<Item> GetCraftingItems() {
		List<Item> components = new List<Item>();
		
		Item dupeOrb = null;
		Item dupeOrb2 = null;
		Item reaperPlushie = null;
		Item dupeBone = null;
		Item reaperPlushie2 = null;
		Item dupeBone2 = null;
		switch(_grade) {
		case Grade.C:
			dupeOrb = new SkeletonOrbItem(Grade.C);
			break;
		case Grade.B:
			dupeOrb = new SkeletonOrbItem(Grade.C);
			dupeOrb2 = new SkeletonOrbItem(Grade.C);
			reaperPlushie = new GrimReaperPlushie(Grade.C);
			dupeBone = new BoneItem(Grade.C);
			reaperPlushie2 = new GrimReaperPlushie(Grade.C);
			dupeBone2 = new BoneItem(Grade.C);
			break;
		case Grade.A:
			dupeOrb = new SkeletonOrbItem(Grade.B);
			dupeOrb2 = new SkeletonOrbItem(Grade.B);
			reaperPlushie = new GrimReaperPlushie(Grade.B);
			dupeBone = new BoneItem(Grade.B);
			reaperPlushie2 = new GrimReaperPlushie(Grade.B);
			dupeBone2 = new BoneItem(Grade.B);
			break;
		case Grade.S:
			dupeOrb = new SkeletonOrbItem(Grade.A);
			dupeOrb2 = new SkeletonOrbItem(Grade.A);
			reaperPlushie = new GrimReaperPlushie(Grade.A);
			dupeBone = new BoneItem(Grade.A);
			reaperPlushie2 = new GrimReaperPlushie(Grade.A);
			dupeBone2 = new BoneItem(Grade.A);
			break;
		case Grade.SS:
			dupeOrb = new SkeletonOrbItem(Grade.S);
			dupeOrb2 = new SkeletonOrbItem(Grade.S);
			reaperPlushie = new GrimReaperPlushie(Grade.S);
			dupeBone = new BoneItem(Grade.S);
			reaperPlushie2 = new GrimReaperPlushie(Grade.S);
			dupeBone2 = new BoneItem(Grade.S);
			break;
		case Grade.SSS:
			dupeOrb = new SkeletonOrbItem(Grade.SS);
			dupeOrb2 = new SkeletonOrbItem(Grade.SS);
			reaperPlushie = new GrimReaperPlushie(Grade.SS);
			dupeBone = new BoneItem(Grade.SS);
			reaperPlushie2 = new GrimReaperPlushie(Grade.SS);
			dupeBone2 = new BoneItem(Grade.SS);
			break;
		}
		
		if (dupeOrb != null) {
			components.Add(dupeOrb);
		}
		
		if (dupeOrb2 != null) {
			components.Add(dupeOrb2);
		}
		
		if (reaperPlushie != null) {
			components.Add(reaperPlushie);
		}
		
		if (dupeBone != null) {
			components.Add(dupeBone);
		}
		
		if (reaperPlushie2 != null) {
			components.Add(reaperPlushie2);
		}
		
		if (dupeBone2 != null) {
			components.Add(dupeBone2);
		}
		
		return components;
	}
	
	public override string GetDisplayName() {
		return "Skeleton\nOrb";
	}
	
	public override string GetDescription() {
		// Damage and APen use N0, so they appear with no decimals and with culture group
		// separators.
		return "Exclusive to Grim Reaper\n\nDamage: " + Damage.ToString("N0") + "\nAPen: " + Apen.ToString("N0");
	}
	
	public override string GetImageName() {
		return "skeleton_orb";
	}
}
