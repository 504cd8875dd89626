/*
 * Shows one store row: the item's icon, its name in grade colour with a "+N" prefix for upgraded
 * weapons and accessories, and its total price, and greys the row when the player's currency is
 * below that total. The alpha helpers push an Alpha or an alpha value onto every TweenAlpha in the
 * row. The first UpdateItemSlot overload prices by buy or sell mode and checks affordability only
 * when buying. The second always uses the sell price and checks it against the currency passed in.
 */
using UnityEngine;

public class StoreItemSlot : MonoBehaviour 
{
	#region Inspector Variables
	public ButtonInfo buttonInfo;
	public tk2dSprite itemIcon;
	public tk2dTextMesh priceTM;
	public tk2dTextMesh itemNameTM;
	public tk2dTextMesh itemQuantityTM;

	public TweenAlpha[] tweenAlphas;
	#endregion

	#region Public Variables
	public Item currentItem;
	#endregion

	/// <summary>
	/// Gives every tween the same Alpha argument so the row fades as one unit.
	/// </summary>
	public void InitAlphas(Alpha alpha)
	{
		foreach (TweenAlpha tweenAlpha in tweenAlphas)
		{
			tweenAlpha.alpha = alpha;
		}
	}

	public void ChangeAllAlpha(float alphaValue)
	{
		foreach (TweenAlpha tweenAlpha in tweenAlphas)
		{
			tweenAlpha.alpha.AlphaValue = alphaValue;
		}
	}

	public void UpdateItemSlot(Item item, bool isBuying, string concatName, int playerCurrency)
	{
		currentItem = item;
		// Renames the GameObject to the given prefix plus the item name.
		name = concatName + item.Name_;
		
		itemIcon.SetSprite(item.GetImageName());
		if (item.ItemType_ == Item.ItemType.Acc || item.ItemType_ == Item.ItemType.Weapon)
		{
			int upgrade;
			// Acc and Weapon items are cast to Equipment for the upgrade count; 2 upgrades on
			// "Sword" shows "+2 Sword".
			upgrade = ((Equipment)item).NumberOfUpgrades;
			if (upgrade == 0)
			{
				itemNameTM.text = item.Name_;
			}
			else
			{
				itemNameTM.text = "+" + upgrade + " " + item.Name_;
			}
		}
		else
		{
			itemNameTM.text = item.Name_;
		}
		Color tempColor = item.GradeColor;
		// The name keeps the price text's current alpha so both fade together.
		tempColor.a = priceTM.color.a;
		itemNameTM.color = tempColor;
		itemQuantityTM.text = string.Empty;

		if (isBuying)
		{
			// Affordable means currency at least quantity times buy price: 2 items at 300 need
			// 600, so 599 dims the button to grey 66/255 and tints the price pink.
			if (playerCurrency >= currentItem.BuyPrice * currentItem.ItemQuantity)
			{
				tempColor = Color.white;
				tempColor.a = priceTM.color.a;
				priceTM.color = tempColor;
				buttonInfo.ResetOriginalColor();
				buttonInfo.ResetInspectorColor();
			}
			else
			{
				buttonInfo.SetOriginalColor(new Color(66f/255f, 66f/255f, 66f/255f));
				buttonInfo.SetInspectorColor(Color.gray);
				priceTM.color = new Color(1, 154f/255f, 154f/255f, priceTM.color.a);
			}
			priceTM.text = (item.BuyPrice * item.ItemQuantity).ToString("N0") + " SC";
		}
		else
		{
			// Sell mode always shows normal colours and never dims the button.
			tempColor = Color.white;
			tempColor.a = priceTM.color.a;
			priceTM.color = tempColor;
			buttonInfo.ResetOriginalColor();
			buttonInfo.ResetInspectorColor();
			priceTM.text = (item.SellPrice * item.ItemQuantity).ToString("N0") + " SC";
		}
		itemNameTM.Commit();
		itemQuantityTM.Commit();
		priceTM.Commit();
	}

	public void UpdateItemSlot(Item item, string concatName, int playerCurrency)
	{
		currentItem = item;
		name = concatName + item.Name_;
		
		itemIcon.SetSprite(item.GetImageName());
		if (item.ItemType_ == Item.ItemType.Acc || item.ItemType_ == Item.ItemType.Weapon)
		{
			int upgrade;
			upgrade = ((Equipment)item).NumberOfUpgrades;
			if (upgrade == 0)
			{
				itemNameTM.text = item.Name_;
			}
			else
			{
				itemNameTM.text = "+" + upgrade + " " + item.Name_;
			}
		}
		else
		{
			itemNameTM.text = item.Name_;
		}
		Color tempColor = item.GradeColor;
		tempColor.a = priceTM.color.a;
		itemNameTM.color = tempColor;
		itemQuantityTM.text = string.Empty;

		// This overload tests affordability against the sell total, not the buy price.
		if (playerCurrency >= currentItem.SellPrice * currentItem.ItemQuantity)
		{
			tempColor = Color.white;
			tempColor.a = priceTM.color.a;
			priceTM.color = tempColor;
			buttonInfo.ResetOriginalColor();
			buttonInfo.ResetInspectorColor();
		}
		else
		{
			buttonInfo.SetOriginalColor(new Color(66f/255f, 66f/255f, 66f/255f));
			buttonInfo.SetInspectorColor(Color.gray);
			priceTM.color = new Color(1, 154f/255f, 154f/255f, priceTM.color.a);
		}
		priceTM.text = (item.SellPrice * item.ItemQuantity).ToString("N0") + " SC";

		itemNameTM.Commit();
		itemQuantityTM.Commit();
		priceTM.Commit();
	}
}
