/*
 * Creates one random reward Item for a finished level from the strings WingedSakuraDefence
 * supplies, and shows its image in this slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelFinishItemSelect : MonoBehaviour {

	public tk2dSprite itemImg;
	public tk2dSprite fillImg;

	[HideInInspector]
	public Item item;
	
	/// <summary>
	/// Each reward string has up to three underscore-separated parts: item class, grade letter, and
	/// an optional inner item class. Example: "WoodenCrossbowItem_B" builds WoodenCrossbowItem with
	/// Grade.B. A third part is instead built at that grade and passed to the first class's
	/// constructor. Characters after a third underscore are ignored.
	/// </summary>
	public Item GenerateItem(LevelSelectMenu.Entrance entrance, int level, Modes.LevelModes mode, ref bool isDataFragment) {
		List<String> itemStr = WingedSakuraDefence.Instance.GetRewardItemStrings(entrance, level, mode);
		
		int randomInt = UnityEngine.Random.Range(0, itemStr.Count);
		
		string enchantClassName = string.Empty;
		string gradeName = string.Empty;
		string craftingItemClass = string.Empty;
		
		int underscoreCount = 0;
		foreach (char c in itemStr[randomInt]) {
			
			if (c == '_') {
				underscoreCount += 1;
			} else if (underscoreCount == 0) {
				enchantClassName += c;
			} else if (underscoreCount == 1) {
				gradeName += c;
			} else if (underscoreCount == 2) {
				craftingItemClass += c;
			}
		}
		
		isDataFragment = false;
		// A "DFG" prefix flags a data fragment through the ref argument and is stripped. A name of
		// three characters or fewer is never checked.
		if (enchantClassName.Length > 3) {
			if (enchantClassName.Substring(0, 3).Equals("DFG")) {
				isDataFragment = true;
				
				enchantClassName = enchantClassName.Substring(3);
			}
		}
		
		var enchantClass = Type.GetType(enchantClassName);
		
		// An unrecognised or missing grade falls back to C.
		Item.Grade grade = Item.Grade.C;
		switch (gradeName) {
		case "C":
			grade = Item.Grade.C;
			break;
		case "B":
			grade = Item.Grade.B;
			break;
		case "A":
			grade = Item.Grade.A;
			break;
		case "S":
			grade = Item.Grade.S;
			break;
		case "SS":
			grade = Item.Grade.SS;
			break;
		case "SSS":
			grade = Item.Grade.SSS;
			break;
		}
		
		if (string.IsNullOrEmpty(craftingItemClass)) {
			item = (Item)Activator.CreateInstance(enchantClass, new object[]{ grade });
		} else {
			var itemClass = Type.GetType(craftingItemClass);
			
			Item equipItem = (Item)Activator.CreateInstance(itemClass, new object[]{ grade });
			
			item = (Item)Activator.CreateInstance(enchantClass, new object[]{ equipItem });
		}
		
		if (item != null) {
			itemImg.SetSprite(item.GetImageName());
			fillImg.color = Color.black;
		}
		
		return item;
	}
}
