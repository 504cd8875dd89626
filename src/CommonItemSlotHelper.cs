/*
 * Fills an item slot with an item's icon and grade-colored name, or hides the icon and blanks the
 * name when the item is null.
 */
using UnityEngine;

public class CommonItemSlotHelper : MonoBehaviour
{
	public tk2dSprite iconSprite;
	public tk2dTextMesh itemName;

	public void Init(Item item)
	{
		if(item != null)
		{
			iconSprite.gameObject.SetActive(true);
			iconSprite.SetSprite(item.GetImageName());
			
			if(item.ItemType_ != Item.ItemType.Acc && item.ItemType_ != Item.ItemType.Weapon)
			{
				itemName.text = item.GetDisplayName();
			}
			else
			{
				// Accessories and weapons are read as Equipment; two upgrades, for example, prefix
				// the name with "+2 ".
				int upgrade = ((Equipment)item).NumberOfUpgrades;
				
				if(upgrade == 0)
				{
					itemName.text = item.GetDisplayName();
				}
				else
				{
					itemName.text = "+" + upgrade + " " + item.GetDisplayName();
				}
			}
			
			itemName.color = item.GradeColor;
			itemName.Commit();
		}
		else
		{
			iconSprite.gameObject.SetActive(false);
			itemName.text = string.Empty;
			itemName.Commit();
		}
	}
}
