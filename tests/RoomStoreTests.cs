using System;
using UnityEngine;
using Xunit;

/// <summary>
/// J16: the Room's store (buy, sell, buy back, bag space, craft, upgrade) through its Store button.
/// </summary>
public class RoomStoreTests : RoomTest
{
    private StoreMenu Store
    {
        get { return Room.storeMenu; }
    }

    /// <summary>
    /// The name of the shown row whose item matches.
    /// </summary>
    private static string RowOf(Func<Item, bool> match)
    {
        foreach (StoreItemSlot row in UnityEngine.Object.FindObjectsOfType(typeof(StoreItemSlot)))
        {
            if (row.gameObject.activeInHierarchy && match(row.currentItem))
            {
                return row.name;
            }
        }
        throw new InvalidOperationException("No row shows that item");
    }

    private static Func<Item, bool> Is<T>(Item.Grade grade)
    {
        return item => item is T && item.Grade_ == grade;
    }

    private void Confirm()
    {
        Assert.True(Store.buySellConfirmation.gameObject.activeSelf, "no confirmation is open");
        ClickAndWait("Confirm");
        Assert.False(Store.buySellConfirmation.gameObject.activeSelf);
    }

    private int Count<T>(Item.Grade grade)
    {
        return Player.InventoryItems.InventoryList_.FindAll(i => i is T && i.Grade_ == grade).Count;
    }

    [Fact]
    public void BuyingNeedsCoinsAndBagSpaceAndABagBuysSpace()
    {
        EnterRoom();
        OpenMenu("Store");
        Assert.True(Store.gameObject.activeSelf);
        Assert.Equal(StoreMenu.Page.Buy, Store._page);

        // No coins: the store answers with a message and sells nothing.
        ClickAndWait(RowOf(Is<OreItem>(Item.Grade.C)));
        Assert.Equal("Not enough Sakura Coins", Store.buySellConfirmation.titleTM.text);
        Confirm();
        Assert.Equal(0, Count<OreItem>(Item.Grade.C));

        // With coins (a level's reward), the confirmed purchase is paid and lands in the bag.
        Player.SetSakuraCoin(100000);
        Item ore = new OreItem(Item.Grade.C);
        ClickAndWait(RowOf(Is<OreItem>(Item.Grade.C)));
        Confirm();
        Assert.Equal(1, Count<OreItem>(Item.Grade.C));
        Assert.Equal(100000 - ore.BuyPrice * ore.ItemQuantity, Player.SakuraCoin_);

        // A full bag: the popup only says so.
        while (!Player.IsBagFull())
        {
            Player.AddItemToBag(new WoodBow());
        }
        int coins = Player.SakuraCoin_;
        int bows = Count<WoodBow>(Item.Grade.C);
        ClickAndWait(RowOf(Is<WoodBow>(Item.Grade.C)));
        Assert.Equal("Bag is full.", Store.buySellConfirmation.bodyTM.text);
        Assert.False(Store.buySellConfirmation.confirmButtonTM.gameObject.activeSelf);
        ClickAndWait("Cancel");
        Assert.Equal(bows, Count<WoodBow>(Item.Grade.C));
        Assert.Equal(coins, Player.SakuraCoin_);

        // A bag (the Unlockables category) is still sold and adds a slot.
        ClickAndWait("Unlockables");
        ClickAndWait(RowOf(item => item is UnlockBagSpace));
        Confirm();
        Assert.Equal(PlayerCharacter.STARTING_BAG_SPACE + 1, Player.BagSpace_);
        Assert.Equal(coins - 1000, Player.SakuraCoin_);
        Assert.False(Player.IsBagFull());
    }

    [Fact]
    public void ASoldItemIsPaidForAndCanBeBoughtBack()
    {
        EnterRoom();
        Player.AddItemToBag(new OreItem(Item.Grade.A));
        Item ore = Player.InventoryItems.InventoryList_.Find(i => i is OreItem);
        int price = ore.SellPrice * ore.ItemQuantity;
        Assert.True(price > 0);
        OpenMenu("Store");

        ClickAndWait("SellText");
        Assert.Equal(StoreMenu.Page.Sell, Store._page);
        ClickAndWait(RowOf(item => item == ore));
        Confirm();
        Assert.DoesNotContain(ore, Player.InventoryItems.InventoryList_);
        Assert.Equal(price, Player.SakuraCoin_);

        ClickAndWait("BuyBackText");
        ClickAndWait(RowOf(item => item == ore));
        Confirm();
        Assert.Contains(ore, Player.InventoryItems.InventoryList_);
        Assert.Equal(0, Player.SakuraCoin_);
        Assert.Empty(PlayerController.Instance.AccidentlySoldItems);
    }

    [Fact]
    public void AKnownRecipeIsCraftedFromItsMaterialsAndAnItemIsUpgraded()
    {
        EnterRoom();
        // Materials as levels drop them: the Bow (B) recipe takes two Bows (C), an Ore (C) and a
        // Cat Fur (C); the upgrade of a grade C item an Enchant Stone (C) and an Ore (C).
        Player.AddItemToBag(new WoodBow());
        Player.AddItemToBag(new OreItem(Item.Grade.C));
        Player.AddItemToBag(new CatFurItem(Item.Grade.C));
        Assert.Equal(2, Count<WoodBow>(Item.Grade.C));
        OpenMenu("Store");

        ClickAndWait("CraftText");
        ClickAndWait(RowOf(Is<WoodBow>(Item.Grade.B)));
        Assert.Equal(StoreMenu.Page.Craft_Two, Store._page);
        ClickAndWait("Action");
        Confirm();
        Assert.Equal(1, Count<WoodBow>(Item.Grade.B));
        Assert.Equal(0, Count<WoodBow>(Item.Grade.C));
        Assert.Equal(0, Count<CatFurItem>(Item.Grade.C));
        Assert.True(Player.Achievements.IsAchievementUnlocked((int)Achievement.AchievementName.ACH_CRAFTING_TIME + 1));

        // Missing materials: refused.
        ClickAndWait("UpgradeText");
        Equipment bow = (Equipment)Player.InventoryItems.InventoryList_.Find(i => i is WoodBow);
        ClickAndWait(RowOf(item => item == bow));
        Assert.Equal(StoreMenu.Page.Upgrade_Two, Store._page);
        ClickAndWait("Action");
        Assert.Equal("Missing materials", Store.buySellConfirmation.titleTM.text);
        Confirm();
        Assert.Equal(0, bow.NumberOfUpgrades);

        foreach (Item material in bow.GetUpgradeMaterials())
        {
            Player.AddItemToBag(material);
        }
        float damage = bow.Damage;
        ClickAndWait("Action");
        Confirm();
        Assert.Equal(1, bow.NumberOfUpgrades);
        Assert.True(bow.Damage > damage);
        Assert.True(Player.Achievements.IsAchievementUnlocked((int)Achievement.AchievementName.ACH_ENCHANTING_TIME + 1));
    }

    [Fact]
    public void AnUnlockedKillCounterOffersItsSpiritUntilItIsBought()
    {
        EnterRoom();
        // Counters as won levels leave them: Leapie's kills reached, Fury's not yet.
        SpiritKillCounter leapie = new SpiritKillCounter("Leapie", LeapieEnemy.KILLS_TO_UNLOCK);
        leapie.Kills = LeapieEnemy.KILLS_TO_UNLOCK;
        leapie.IsLocked = false;
        Player.SpiritCounter.SpiritKillList_.Add(leapie);
        Player.SpiritCounter.SpiritKillList_.Add(new SpiritKillCounter("Fury", FuryEnemy.KILLS_TO_UNLOCK));
        OpenMenu("Store");

        ClickAndWait("Unlockables");
        ClickAndWait(RowOf(item => item is UnlockSpiritItem && item.Name_ == "Leapie"));
        Confirm();
        Assert.NotNull(Player.InActiveSpirits.GetSpiritByName("Leapie"));
        // Neither Leapie (now owned) nor Fury (locked) is offered.
        Assert.Throws<InvalidOperationException>(() => RowOf(item => item is UnlockSpiritItem));

        ClickAndWait("Back");
        OpenMenu("Profile");
        ClickAndWait("SpiritsText");
        ClickAndWait("Leapie");
        Assert.Equal(ProfileMenu.Page.SpiritsInfo, Room.profileMenu.CurrentPage);
    }
}
