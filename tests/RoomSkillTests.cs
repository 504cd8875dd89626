using UnityEngine;
using Xunit;

/// <summary>
/// J15: the profile menu's skill tree and hotbar, through the Room's Profile button.
/// </summary>
public class RoomSkillTests : RoomTest
{
    [Fact]
    public void ASkillIsLearnedWithAPointWhenItsPrerequisitesAreMetAndDraggedOnTheHotbar()
    {
        EnterRoom();
        // The experience of a few levels: the player reaches level 4 and gains skill points.
        Player.CalculateExp(109);
        Assert.Equal(4, Player.Level_);
        int points = Player.SkillPoints_;
        Assert.True(points > 0);

        OpenMenu("Profile");
        ClickAndWait("SkillsText");
        Assert.Equal(ProfileMenu.Page.Skills, Room.profileMenu.CurrentPage);

        // Mine needs player level 6 (and Fire at 2): refused, no point spent.
        ClickAndWait("Mine");
        Assert.Null(Player.GetSkill("Mine"));
        Assert.Equal(points, Player.SkillPoints_);

        // Wind needs level 4 and Fire: learned for a point, into the first free hotbar slot.
        ClickAndWait("Wind");
        Assert.NotNull(Player.GetSkill("Wind"));
        Assert.Equal(points - 1, Player.SkillPoints_);
        Assert.Equal("Skill Points: " + (points - 1), Room.profileMenu.skillPointsTM.text);
        Assert.Equal("Wind", Player.ActiveSkills.SkillDataList_[1].Name_);

        // "H" opens the hotbar page; Wind is dragged onto the fourth slot.
        ClickAndWait("H");
        Assert.Equal(ProfileMenu.Page.ChangeSkills, Room.profileMenu.CurrentPage);
        Drag("Wind", "3Empty");

        Assert.Equal("Wind", Player.ActiveSkills.SkillDataList_[3].Name_);
        Assert.Equal("Empty", Player.ActiveSkills.SkillDataList_[1].Name_);
    }
}
