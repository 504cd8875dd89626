/*
 * Wraps another item as a single-stack unlockable named Data Fragment. It takes the wrapped item's
 * grade, colour and image, and its description names the wrapped item as something the store can
 * now produce and sell.
 */
using UnityEngine;

public class DataFragment : Item {

	Item _itemData;

	public DataFragment(Item item) {
		this._itemData = item;
		this.Name_ = "Data Fragment";
		this.ItemType_ = Item.ItemType.Unlockables;
		this.Grade_ = item.Grade_;
		this.GradeColor = item.GradeColor;
	}

	override public void Upgrade(Item.Grade grade)
	{
	}

	override public string GetDisplayName() {
		return "Data Fragment";
	}

	override public string GetDescription() {
		string type = string.Empty;
		// Compares the full runtime type name, so only a type named exactly UnlockRecipe, with no
		// namespace, gets the prefix.
		if (this._itemData.GetType().ToString().Equals("UnlockRecipe"))
		{
			type = "[Recipe] ";
		}
		return "The store can now produce\n" +
			   "and sell the item stored\n" +
			   "inside this Data Fragment\n\n" +
			   type + this._itemData.Name_ + "\n" +
			   "Category: " + this._itemData.ItemType_ + "\n" +
			   "Grade: " + this._itemData.Grade_;
	}
	
	override public string GetImageName() {
		return this._itemData.GetImageName();
	}
	
	override public int GetMaxQuantity() {
		return 1;
	}
}
