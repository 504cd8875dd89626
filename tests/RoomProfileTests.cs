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
}
