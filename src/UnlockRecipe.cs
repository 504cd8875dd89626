/*
 * Defines an unlock that teaches the player a crafting recipe for a stored item. Init keeps the
 * item, copies its name and grade, and calls Upgrade. Upgrade sets the fixed unlockable fields,
 * picks the colour from Grade_, re-prices the recipe item and charges half of its buy price.
 * PerformUnlock passes the item to the player's LearnRecipe.
 */
using System.Xml.Serialization;

using UnityEngine;

public class UnlockRecipe : Unlockable
{
    public const string FILENAME = "UnlockRecipe";

    /// <summary>
    /// The item the player will learn the recipe of
    /// </summary>
    public Item recipeItem;

    /// <summary>
    /// Constructor basically never used, just here for serialisation!
    /// </summary>
    public UnlockRecipe()
    {
        // XmlSerializer needs a public parameterless constructor, so this builds a grade C WoodBow
        // recipe that deserialisation can then overwrite.
        Init(new WoodBow(Grade.C));
    }

    /// <summary>
    /// Create a recipe unlock for the given item
    /// </summary>
    /// <param name="itemVersion"></param>
    public UnlockRecipe(Item itemVersion)
    {
        Init(itemVersion);
    }

    private void Init(Item itemVersion)
    {
        this.recipeItem = itemVersion;
        this.Name_ = recipeItem.Name_;
        // The grade is copied before Upgrade because the colour switch reads Grade_, not the grade
        // argument.
        this.Grade_ = recipeItem.Grade_;

        Upgrade(this.Grade_);
    }

    public override void Upgrade(Grade grade)
    {
        this.ItemQuantity = 1;
        this._itemType = ItemType.Unlockables;
        this._sellPrice = 0;

        switch (this.Grade_)
        {
            case Grade.C:
                this._gradeColor = WSStatic.GRADE_C_COLOR;
                break;
            case Grade.B:
                this._gradeColor = WSStatic.GRADE_B_COLOR;
                break;
            case Grade.A:
                this._gradeColor = WSStatic.GRADE_A_COLOR;
                break;
            case Grade.S:
                this._gradeColor = WSStatic.GRADE_S_COLOR;
                break;
            case Grade.SS:
                this._gradeColor = WSStatic.GRADE_SS_COLOR;
                break;
            case Grade.SSS:
                this._gradeColor = WSStatic.GRADE_SSS_COLOR;
                break;
        }

        if (recipeItem != null)
        {
            // The recipe item is re-priced at its own grade, then halved with integer division, so
            // a buy price of 205 gives 102.
            recipeItem.Upgrade(recipeItem.Grade_);
            this._buyPrice = recipeItem.BuyPrice/2;
        }
    }

    public override void PerformUnlock()
    {
        PlayerController.Instance.Player.LearnRecipe(this.recipeItem);
    }

    public override string GetDisplayName()
    {
        return this.Name_;
    }

    public override string GetDescription()
    {
        // Built from the recipe item's name, its item type as the category, and this unlock's
        // grade.
        string result = "Recipe. Allows you to craft\n" + this.Name_ + "\n\nCategory: " + this.recipeItem.ItemType_.ToString() + "\nGrade: " + this.Grade_.ToString() + "";
        return result;
    }

    public override string GetImageName()
    {
        return "recipe";
    }
}
