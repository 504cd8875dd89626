using UnityEngine;
using Xunit;

/// <summary>
/// J13 (profile menu and spirit team) and J14 (equipment) through the Room's Profile button.
/// </summary>
public class RoomProfileTests : RoomTest
{
    [Fact]
    public void ProfileButtonOpensTheMenuAndDraggingASpiritReordersTheTeam()
    {
        EnterRoom();
        NoScriptErrors();
        OpenMenu("Profile");
        NoScriptErrors();
        Assert.True(Room.profileMenu.gameObject.activeSelf);
        Assert.Equal(ProfileMenu.Page.Profile, Room.profileMenu.CurrentPage);

        // The team's first slot shows the starter; its info page's "H" assigns spirits.
        ClickAndWait("SneakyCat");
        Assert.Equal(ProfileMenu.Page.SpiritsInfo, Room.profileMenu.CurrentPage);
        ClickAndWait("H");
        Assert.Equal(ProfileMenu.Page.ChangeSpirit, Room.profileMenu.CurrentPage);

        Drag("SneakyCat", "Empty2");

        Assert.Equal("Empty", Player.ActiveSpirits.AllySpiritList_[0].Name_);
        Assert.Equal("SneakyCat", Player.ActiveSpirits.AllySpiritList_[3].Name_);
    }

    [Fact]
    public void AWeaponFromTheBagIsEquippedAndUnequippedAndARestrictedOneIsNotOffered()
    {
        EnterRoom();
        Item bow = Player.InventoryItems.InventoryList_[0];
        Assert.Equal(Weapon.RestrictToSpirit.SneakyCat, ((Weapon)bow).Restriction);
        OpenMenu("Profile");
        ClickAndWait("SneakyCat");
        string damageBefore = TextUnder("AtkStat", "RiTM");

        // The weapon slot opens the bag on the weapons the spirit may hold; a tile is named after
        // its index in the list.
        ClickAndWait("WeaponSlot");
        Assert.Equal(ProfileMenu.Page.ChangeEquip, Room.profileMenu.CurrentPage);
        ClickAndWait("0" + bow.Name_);

        Assert.Equal(ProfileMenu.Page.SpiritsInfo, Room.profileMenu.CurrentPage);
        Assert.Same(bow, Player.GetSpirit("SneakyCat").WeaponSlot);
        Assert.DoesNotContain(bow, Player.InventoryItems.InventoryList_);
        Assert.NotEqual(damageBefore, TextUnder("AtkStat", "RiTM"));
        Assert.True(Player.Achievements.IsAchievementUnlocked(15));

        // Right-click on the slot (its item shown on hover) puts the weapon back in the bag.
        RightClick("WeaponSlot");
        Assert.Null(Player.GetSpirit("SneakyCat").WeaponSlot);
        Assert.Contains(bow, Player.InventoryItems.InventoryList_);
        Assert.Equal(damageBefore, TextUnder("AtkStat", "RiTM"));

        // Magicat (not in the team) is reached through the Spirits tab; the bow is SneakyCat's.
        ClickAndWait("SpiritsText");
        ClickAndWait("Magicat");
        ClickAndWait("WeaponSlot");
        Assert.Equal("No Weapons Available", Room.profileMenu.bagTitleTextMesh.text);
        Assert.Equal(9999, GameObject.Find("0" + bow.Name_).transform.position.y);
        Assert.Null(Player.GetSpirit("Magicat").WeaponSlot);
    }
}
