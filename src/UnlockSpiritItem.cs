/*
 * Defines a free, grade C unlock that adds a named spirit to the player's inactive ally container.
 * The constructor stores the display name and calls Init for the fixed price, type and colour.
 * PerformUnlock matches that name against a fixed set and asks WSStatic.CreatePreGenSpirit for the
 * matching spirit, using a key that is the display name with its spaces removed.
 */
using UnityEngine;

public class UnlockSpiritItem : Unlockable
{
    public UnlockSpiritItem(string name_)
    {
        this.Name_ = name_;
        Init(Grade.C);
    }

    public override void PerformUnlock()
    {
        // Null or empty names skip the match, and a name that matches none of the cases also does
        // nothing.
        if (!string.IsNullOrEmpty(Name_))
        {
            switch (Name_)
            {
                case "Leapie":
                    // Case labels are display names; the argument passed on is the same name
                    // without spaces, such as "Evil Bunny" to "EvilBunny".
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Leapie"));
                    break;
                case "Fury":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("Fury"));
                    break;
                case "Evil Bunny":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("EvilBunny"));
                    break;
                case "Mystic Squirrel":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("MysticSquirrel"));
                    break;
                case "Skeleton Ice Mage":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SkeletonIceMage"));
                    break;
                case "Skeleton Dragon":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SkeletonDragon"));
                    break;
                case "Skeleton Hellhound":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("SkeletonHellhound"));
                    break;
                case "Robo Rocketeer":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("RoboRocketeer"));
                    break;
                case "Cyborg Baby Dragon":
                    PlayerController.Instance.Player.InActiveSpirits.AddToAllySpiritContainer(WSStatic.CreatePreGenSpirit("CyborgBabyDragon"));
                    break;
            }
        }
    }

    private void Init(Grade grade)
    {
        // Buy and sell prices are both 0, and the grade is always C here because the constructor
        // passes Grade.C.
        this.ItemQuantity = 1;
        this._itemType = ItemType.Unlockables;
        this._buyPrice = 0;
        this._sellPrice = 0;
        this._gradeColor = WSStatic.GRADE_C_COLOR;
        this._grade = grade;
    }

    public override string GetDisplayName()
    {
        return this.Name_;
    }

    public override string GetDescription()
    {
        // The unlocked spirit's display name is placed into the fixed jar text.
        return "A jar filled with blossom\npetals.\n\nUnlocks " + this.Name_ + "\nas an Ally.";
    }

    public override string GetImageName()
    {
        return "jar100";
    }
}
